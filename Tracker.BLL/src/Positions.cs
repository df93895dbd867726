/*
 * Turns a stored seat description into readable position facts. Create builds an instance from a
 * data row whose Flags column packs several booleans and a position band into one integer.
 * Populate copies the raw columns through the property setters, then ConvertPosFlagsFromDBFormat
 * unpacks the bits into SmallBlind, BigBlind, Button, Cutoff, UTG and PositionType. The unpacking
 * reads PositionFlags, so it has to run after that property is set. Save writes nothing and
 * reports success.
 */
using System;
using System.Data;

namespace Tracker.BLL 
{
	public class Positions : TrackerEntityBase
	{
		public enum PosType
		{
			EP,
			MP,
			LP,
			Unknown
		};

		int _numPlayers;
		int _position;
		int _positionFlags;
		PosType _positionType;

		// Tempory Variables Used for Position
		bool _smallBlind;
		bool _bigBlind;
		bool _button;
		bool _cutoff;
		bool _utg;

		public Positions() : base()
		{ 	
		}

		public int NumPlayers
		{
			get { return _numPlayers; }
			set 
			{
				if (_numPlayers != value)
				{
					_numPlayers = value;
					NotifyChanged("NumPlayers");
				}
			}
		}

		public int Position
		{
			get { return _position; }
			set 
			{
				if (_position != value)
				{
					_position = value;
					NotifyChanged("Position");
				}
			}
		}

		public int PositionFlags
		{
			get { return _positionFlags; }
			set 
			{
				if (_positionFlags != value)
				{
					_positionFlags = value;
					NotifyChanged("PositionFlags");
				}
			}
		}

		public PosType PositionType
		{
			get { return _positionType; }
			set 
			{
				if (_positionType != value)
				{
					_positionType = value;
					NotifyChanged("PositionType");
				}
			}
		}

		public bool SmallBlind
		{
			get { return _smallBlind; }
			set 
			{
				if (_smallBlind != value)
				{
					_smallBlind = value;
					NotifyChanged("SmallBlind");
				}
			}
		}

		public bool BigBlind
		{
			get { return _bigBlind; }
			set 
			{
				if (_bigBlind != value)
				{
					_bigBlind = value;
					NotifyChanged("BigBlind");
				}
			}
		}

		public bool Button
		{
			get { return _button; }
			set 
			{
				if (_button != value)
				{
					_button = value;
					NotifyChanged("Button");
				}
			}
		}

		public bool Cutoff
		{
			get { return _cutoff; }
			set 
			{
				if (_cutoff != value)
				{
					_cutoff = value;
					NotifyChanged("Cutoff");
				}
			}
		}

		public bool UTG
		{
			get { return _utg; }
			set 
			{
				if (_utg != value)
				{
					_utg = value;
					NotifyChanged("UTG");
				}
			}
		}

		/// <summary>
		/// Maps a band to display text; Unknown, and any value outside the three named bands, falls
		/// through the switch and returns "Unknown".
		/// </summary>
		public static string ConvertPosTypeToString(Positions.PosType posType)
		{
			string s="Unknown";

			switch(posType)
			{
				case PosType.EP:
				{
					s = "Early";
					break;
				}

				case PosType.MP:
				{
					s = "Middle";
					break;
				}

				case PosType.LP:
				{
					s = "Late";
					break;
				}
			}

			return s;
		}

		#region Static Factory Methods

		/// <summary>
		/// Member order sets each flag's bit: SmallBlind is bit 0 (value 1), then BigBlind 2, UTG
		/// 4, Button 8, Cutoff 16, EP 32, MP 64, LP 128; reordering or inserting members changes
		/// how stored Flags values decode.
		/// </summary>
		public enum PosFlags
		{
			SmallBlind,
			BigBlind,
			UTG,
			Button,
			Cutoff,
			EP,
			MP,
			LP
		};

		/// <summary>
		/// Creates a Positions object from a row of data from Data Table
		/// </summary>
		/// <param name="positionsRow">A datarow from the database</param>
		/// <returns>A Populated Positions object</returns>
		public static Positions Create(DataRow positionsRow)
		{
			Positions positions = new Positions();
			positions.Populate(positionsRow);
			return positions;
		}

		#endregion

		/// <summary>
		/// Positions are not stored, so this always succeeds
		/// </summary>
		/// <returns>Always true</returns>
		public bool Save()
		{
			bool positionsSaved = true;

			return positionsSaved;
		}

		/// <summary>
		/// For example, Flags 34 (32 + 2) gives BigBlind true, the other four booleans false, and
		/// PositionType EP.
		/// </summary>
		private void ConvertPosFlagsFromDBFormat()
		{
			
			SmallBlind =  (((PositionFlags & (1 << (int)PosFlags.SmallBlind))  != 0)?true:false);
			BigBlind =  (((PositionFlags & (1 << (int)PosFlags.BigBlind))  != 0)?true:false);
			Button =  (((PositionFlags & (1 << (int)PosFlags.Button))  != 0)?true:false);
			Cutoff =  (((PositionFlags & (1 << (int)PosFlags.Cutoff))  != 0)?true:false);
			UTG =  (((PositionFlags & (1 << (int)PosFlags.UTG))  != 0)?true:false);

			// EP is tested first, then MP, then LP, so if several band bits are set the earliest
			// wins; if none is set PositionType keeps its current value, which on a freshly
			// created object is EP, the enum's zero member, not Unknown.
			if(((PositionFlags & (1 << (int)PosFlags.EP)) != 0))
				PositionType = PosType.EP;
			else if (((PositionFlags & (1 << (int)PosFlags.MP)) != 0))
				PositionType = PosType.MP;
			else if (((PositionFlags & (1 << (int)PosFlags.LP)) != 0))
				PositionType = PosType.LP;
		}

		/// <summary>
		/// Populates the Positions from the database
		/// </summary>
		/// <param name="positionsRow">A data row from the database</param>
		private void Populate(DataRow positionsRow)
		{
			NumPlayers = Convert.ToInt32(positionsRow["NumPlayers"]);
			Position = Convert.ToInt32(positionsRow["PlayerPosition"]);
			PositionFlags = Convert.ToInt32(positionsRow["Flags"]);

			// Must follow the PositionFlags assignment because the decoding reads that property.
			ConvertPosFlagsFromDBFormat();
		}
	}
}
