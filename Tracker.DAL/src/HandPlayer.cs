/*
 * Reads and writes per-player hand records in a Firebird database through stored procedures. Each
 * call opens its own connection from the inherited ConnectionString and closes it before
 * returning. Every read method binds its filter values as procedure parameters and streams the
 * result with a data reader. It then copies each record column by column into a fresh table from
 * CreateDataTable, so all reads return the same 29-column shape. Insert and Update send the same
 * twenty values to their procedures. A caller sees either true or an exception.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace Tracker.DAL
{
	/// <summary>
	/// Handles all Hand Player related data access.
	/// </summary>
	public class HandPlayer : DataAccessBase
	{
		/// <summary>
		/// Returns every row that HandPlayerGetByHand yields for one hand ID, as a table built by
		/// CreateDataTable. The other read methods repeat these steps. They reject an empty
		/// connection string, build a command on a new connection, bind parameters and open. Then
		/// they read each record into a new row and close the reader and connection in finally. An
		/// ID that matches nothing returns an empty table with every column defined, not null.
		/// </summary>
		public DataTable GetByHand(int handID)
		{
			// The check runs before any Firebird object is created, so an empty string fails with
			// a plain Exception and nothing is opened.
			if (ConnectionString == string.Empty)
			{
				throw new Exception("Connection string is not set.");
			}
			
			// Declared outside the try block and set to null so the finally block can tell whether
			// ExecuteReader got far enough to produce a reader that needs closing.
			FbDataReader reader = null;
			FbConnection conn = new FbConnection(ConnectionString);
			// Passing conn to the constructor makes cmd.Connection refer to conn, which is why
			// opening cmd.Connection below opens conn.
			FbCommand cmd = new FbCommand("HandPlayerGetByHand", conn);

			// StoredProcedure makes the provider treat the command text as a procedure name rather
			// than as a SQL statement.
			cmd.CommandType = System.Data.CommandType.StoredProcedure;

			// The hand ID is the only value sent; which rows count as belonging to the hand is
			// decided by the procedure.
			cmd.Parameters.Add("@HID", handID);
			
			// The connection is opened before the try block, so a connection failure propagates
			// directly to the caller before any reader exists.
			cmd.Connection.Open();

			// The table is built before reading so that a query returning no records still yields
			// a typed, empty result.
			DataTable resultsTable = this.CreateDataTable();

			try
			{
				reader = cmd.ExecuteReader();
	
				// Read advances one record at a time and returns false after the last, ending the
				// loop; only the current record is held by the reader.
				while(reader.Read())
				{
					// NewRow gives a row with this table's schema that is not part of Rows until
					// the Add call below.
					DataRow row = resultsTable.NewRow();
					
					// Numeric and date columns go through Convert. Convert throws
					// InvalidCastException on a database NULL, so the procedure must return a
					// value for each of them. For example, a PotAmount of 12.5 becomes 12.5m,
					// while an empty SessionID would make this loop throw.
					row["PlayerID"] = Convert.ToInt32(reader["PlayerID"]);
					// ToString on a database NULL (DBNull) gives an empty string rather than
					// failing, so PlayerName is the one column here that tolerates NULL.
					row["PlayerName"] = reader["PlayerName"].ToString();
					row["StartTime"] = Convert.ToDateTime(reader["StartTime"]);
					row["HandID"] = Convert.ToInt32(reader["HandID"]);
					row["SessionID"] = Convert.ToInt32(reader["SessionID"]);
					// VPIP goes through the inherited ConvertBool helper rather than Convert, so
					// the stored forms it accepts are defined there.
					row["VPIP"] = ConvertBool(reader["VPIP"]);
					row["Pos"] = Convert.ToInt32(reader["Pos"]);
					row["SeatNo"] = Convert.ToInt32(reader["SeatNo"]);
					row["PotAmount"] = Convert.ToDecimal(reader["PotAmount"]);
					row["HoleCards"] = Convert.ToInt32(reader["HoleCards"]);
					row["CardsRanking"] = Convert.ToInt32(reader["CardsRanking"]);
					row["TableCards"] = Convert.ToInt32(reader["TableCards"]);
					row["Profit"] = Convert.ToDecimal(reader["Profit"]);
					row["Rake"] = Convert.ToDecimal(reader["Rake"]);
					row["StartStack"] = Convert.ToDecimal(reader["StartStack"]);
					row["HandFlop"] = Convert.ToInt32(reader["HandFlop"]);
					row["HandTurn"] = Convert.ToInt32(reader["HandTurn"]);
					row["HandRiver"] = Convert.ToInt32(reader["HandRiver"]);
					row["NumPlayers"] = Convert.ToInt32(reader["NumPlayers"]);
					// HasNotes is assigned without a helper, so the DataTable converts it to its
					// bool column on assignment. A DBNull value is kept, because columns allow
					// nulls by default.
					row["HasNotes"] = reader["HasNotes"];
					row["PositionFlags"] = Convert.ToInt32(reader["PositionFlags"]);
					row["GameTypeID"] = Convert.ToInt32(reader["GameTypeID"]);
					row["BettingFlags"] = Convert.ToInt32(reader["BettingFlags"]);
					row["BettingFlags2"] = Convert.ToInt32(reader["BettingFlags2"]);
					row["SmallBlindAmount"] = Convert.ToDecimal(reader["SmallBlindAmount"]);
					row["BigBlindAmount"] = Convert.ToDecimal(reader["BigBlindAmount"]);
					row["CallCount"] = Convert.ToInt32(reader["CallCount"]);
					row["RaiseCount"] = Convert.ToInt32(reader["RaiseCount"]);
					row["TotalActions"] = Convert.ToInt32(reader["TotalActions"]);

					// Each row joins the table as soon as it is filled. If a later record throws,
					// the exception propagates and the partly filled table is never returned.
					resultsTable.Rows.Add(row);
				}
			}
			catch(Exception)
			{
				// Rethrows the original exception with its stack trace unchanged; the finally
				// block still runs during unwinding to close the reader and connection.
				throw;
			}
			finally
			{
				// The reader is null if ExecuteReader threw. The check avoids a
				// NullReferenceException that would replace the original error.
				if(reader != null)
				{
					reader.Close();
				}
				// The state check skips Close when the connection is already closed, so cleanup
				// itself does not throw on that path.
				if(conn.State != System.Data.ConnectionState.Closed)
				{	
					conn.Close();
				}
				if(cmd.Connection.State != System.Data.ConnectionState.Closed)
				{	
					cmd.Connection.Close();
				}
			}
			
			// Reached only when the loop ends without an exception, so the table holds every
			// record the procedure produced, in the order the reader delivered them.
			return resultsTable;	
		}

		/// <summary>
		/// Runs the same read path as GetByHand, but filtered by a tournament ID through
		/// HandPlayerGetByTournament, with the identical 29-column mapping. A tournament with no
		/// matching rows returns an empty table.
		/// </summary>
		public DataTable GetByTournament(int tournamentID)
		{
			if (ConnectionString == string.Empty)
			{
				throw new Exception("Connection string is not set.");
			}
			
			FbDataReader reader = null;
			FbConnection conn = new FbConnection(ConnectionString);
			FbCommand cmd = new FbCommand("HandPlayerGetByTournament", conn);

			cmd.CommandType = System.Data.CommandType.StoredProcedure;

			// @TID carries the tournament key. A change to the procedure's parameter list needs a
			// matching change here, because nothing else maps the two.
			cmd.Parameters.Add("@TID", tournamentID);
			
			// Each call creates its own FbConnection, so concurrent calls on one HandPlayer
			// instance do not share a connection object.
			cmd.Connection.Open();

			DataTable resultsTable = this.CreateDataTable();

			try
			{
				reader = cmd.ExecuteReader();
	
				while(reader.Read())
				{
					DataRow row = resultsTable.NewRow();
					
					// The assignments below must stay in step with CreateDataTable. A name missing
					// from the table makes the DataRow indexer throw. A column missing from the
					// procedure's result makes the reader indexer throw.
					row["PlayerID"] = Convert.ToInt32(reader["PlayerID"]);
					row["PlayerName"] = reader["PlayerName"].ToString();
					row["StartTime"] = Convert.ToDateTime(reader["StartTime"]);
					row["HandID"] = Convert.ToInt32(reader["HandID"]);
					row["SessionID"] = Convert.ToInt32(reader["SessionID"]);
					// VPIP again goes through ConvertBool; every other column except PlayerName
					// and HasNotes uses a Convert method matching its table type.
					row["VPIP"] = ConvertBool(reader["VPIP"]);
					row["Pos"] = Convert.ToInt32(reader["Pos"]);
					row["SeatNo"] = Convert.ToInt32(reader["SeatNo"]);
					row["PotAmount"] = Convert.ToDecimal(reader["PotAmount"]);
					row["HoleCards"] = Convert.ToInt32(reader["HoleCards"]);
					row["CardsRanking"] = Convert.ToInt32(reader["CardsRanking"]);
					row["TableCards"] = Convert.ToInt32(reader["TableCards"]);
					row["Profit"] = Convert.ToDecimal(reader["Profit"]);
					row["Rake"] = Convert.ToDecimal(reader["Rake"]);
					row["StartStack"] = Convert.ToDecimal(reader["StartStack"]);
					row["HandFlop"] = Convert.ToInt32(reader["HandFlop"]);
					row["HandTurn"] = Convert.ToInt32(reader["HandTurn"]);
					row["HandRiver"] = Convert.ToInt32(reader["HandRiver"]);
					row["NumPlayers"] = Convert.ToInt32(reader["NumPlayers"]);
					// As in GetByHand, HasNotes reaches the bool column through the table's own
					// conversion, not through ConvertBool.
					row["HasNotes"] = reader["HasNotes"];
					row["PositionFlags"] = Convert.ToInt32(reader["PositionFlags"]);
					row["GameTypeID"] = Convert.ToInt32(reader["GameTypeID"]);
					row["BettingFlags"] = Convert.ToInt32(reader["BettingFlags"]);
					row["BettingFlags2"] = Convert.ToInt32(reader["BettingFlags2"]);
					row["SmallBlindAmount"] = Convert.ToDecimal(reader["SmallBlindAmount"]);
					row["BigBlindAmount"] = Convert.ToDecimal(reader["BigBlindAmount"]);
					row["CallCount"] = Convert.ToInt32(reader["CallCount"]);
					row["RaiseCount"] = Convert.ToInt32(reader["RaiseCount"]);
					row["TotalActions"] = Convert.ToInt32(reader["TotalActions"]);

					resultsTable.Rows.Add(row);
				}
			}
			catch(Exception)
			{
				throw;
			}
			finally
			{
				if(reader != null)
				{
					reader.Close();
				}
				if(conn.State != System.Data.ConnectionState.Closed)
				{	
					conn.Close();
				}
				if(cmd.Connection.State != System.Data.ConnectionState.Closed)
				{	
					cmd.Connection.Close();
				}
			}
			
			return resultsTable;	
		}
		
		/// <summary>
		/// Reads one player's hands within a date window, plus site, game-type, ring-type and
		/// opponent filters, all passed unchanged to HandPlayerGetByPlayer. Unlike the methods
		/// after it, playerID is a plain int here, so there is no null-to-minus-one mapping. How
		/// each filter value narrows the rows is decided by the procedure.
		/// </summary>
		public DataTable GetByPlayer(int playerID, DateTime startDate, DateTime endDate, int siteID, int gameTypeID, int ringTypeID, int opponentID) 
		{
			if (ConnectionString == string.Empty)
			{
				throw new Exception("Connection string is not set.");
			}			
			
			FbDataReader reader = null;
			FbConnection conn = new FbConnection(ConnectionString);
			FbCommand cmd = new FbCommand("HandPlayerGetByPlayer", conn);

			cmd.CommandType = System.Data.CommandType.StoredProcedure;

			cmd.Parameters.Add("@PID", playerID);
			// Dates are sent as given, with their time part intact. A caller wanting a whole final
			// day must set the end time itself; nothing here truncates or extends it.
			cmd.Parameters.Add("@SD", startDate);
			cmd.Parameters.Add("@ED", endDate);
			cmd.Parameters.Add("@SID", siteID);
			cmd.Parameters.Add("@GTID", gameTypeID);
			cmd.Parameters.Add("@RTID", ringTypeID);
			// @OID is the last of seven parameters; opponentID is forwarded as an ordinary int,
			// with no conversion.
			cmd.Parameters.Add("@OID", opponentID);
			
			// The connection opens only after all parameters are bound. Binding does not touch the
			// database, so a value the procedure rejects surfaces at ExecuteReader.
			cmd.Connection.Open();

			DataTable resultsTable = this.CreateDataTable();

			try
			{
				reader = cmd.ExecuteReader();
	
				while(reader.Read())
				{
					DataRow row = resultsTable.NewRow();
					
					row["PlayerID"] = Convert.ToInt32(reader["PlayerID"]);
					row["PlayerName"] = reader["PlayerName"].ToString();
					row["StartTime"] = Convert.ToDateTime(reader["StartTime"]);
					row["HandID"] = Convert.ToInt32(reader["HandID"]);
					row["SessionID"] = Convert.ToInt32(reader["SessionID"]);
					row["VPIP"] = ConvertBool(reader["VPIP"]);
					row["Pos"] = Convert.ToInt32(reader["Pos"]);
					row["SeatNo"] = Convert.ToInt32(reader["SeatNo"]);
					row["PotAmount"] = Convert.ToDecimal(reader["PotAmount"]);
					row["HoleCards"] = Convert.ToInt32(reader["HoleCards"]);
					row["CardsRanking"] = Convert.ToInt32(reader["CardsRanking"]);
					row["TableCards"] = Convert.ToInt32(reader["TableCards"]);
					row["Profit"] = Convert.ToDecimal(reader["Profit"]);
					row["Rake"] = Convert.ToDecimal(reader["Rake"]);
					row["StartStack"] = Convert.ToDecimal(reader["StartStack"]);
					row["HandFlop"] = Convert.ToInt32(reader["HandFlop"]);
					row["HandTurn"] = Convert.ToInt32(reader["HandTurn"]);
					row["HandRiver"] = Convert.ToInt32(reader["HandRiver"]);
					row["NumPlayers"] = Convert.ToInt32(reader["NumPlayers"]);
					row["HasNotes"] = reader["HasNotes"];
					row["PositionFlags"] = Convert.ToInt32(reader["PositionFlags"]);
					row["GameTypeID"] = Convert.ToInt32(reader["GameTypeID"]);
					row["BettingFlags"] = Convert.ToInt32(reader["BettingFlags"]);
					row["BettingFlags2"] = Convert.ToInt32(reader["BettingFlags2"]);
					row["SmallBlindAmount"] = Convert.ToDecimal(reader["SmallBlindAmount"]);
					row["BigBlindAmount"] = Convert.ToDecimal(reader["BigBlindAmount"]);
					row["CallCount"] = Convert.ToInt32(reader["CallCount"]);
					row["RaiseCount"] = Convert.ToInt32(reader["RaiseCount"]);
					row["TotalActions"] = Convert.ToInt32(reader["TotalActions"]);

					resultsTable.Rows.Add(row);
				}
			}
			catch(Exception)
			{
				throw;
			}
			finally
			{
				if(reader != null)
				{
					reader.Close();
				}
				if(conn.State != System.Data.ConnectionState.Closed)
				{	
					conn.Close();
				}
				if(cmd.Connection.State != System.Data.ConnectionState.Closed)
				{	
					cmd.Connection.Close();
				}
			}
			
			// The result has the same columns as every other read method, so callers can merge or
			// display tables from different filters the same way.
			return resultsTable;	
		}
	
		/// <summary>
		/// Returns rows for one hole-card ID, optionally restricted to one player. It also applies
		/// the same date, site, game-type, ring-type and opponent filters as GetByPlayer, through
		/// HandPlayerGetByHoleCards.
		/// </summary>
		public DataTable GetByHoleCards(int? playerID, int holeCardsID, DateTime startDate, DateTime endDate, int siteID, int gameTypeID, int ringTypeID, int opponentID) 
		{
			if (ConnectionString == string.Empty)
			{
				throw new Exception("Connection string is not set.");
			}			
			
			FbDataReader reader = null;
			FbConnection conn = new FbConnection(ConnectionString);
			FbCommand cmd = new FbCommand("HandPlayerGetByHoleCards", conn);

			cmd.CommandType = System.Data.CommandType.StoredProcedure;

			// A null playerID is sent as -1. For example, GetByHoleCards(null, 5, ...) binds @PID
			// = -1, while GetByHoleCards(42, 5, ...) binds 42. The procedure never receives NULL
			// for this parameter.
			cmd.Parameters.Add("@PID", playerID == null ? -1 : playerID.Value);
			// @HCID carries holeCardsID; the rows read back expose the stored cards in the
			// HoleCards column as an int.
			cmd.Parameters.Add("@HCID", holeCardsID);
			cmd.Parameters.Add("@SD", startDate);
			cmd.Parameters.Add("@ED", endDate);
			cmd.Parameters.Add("@SID", siteID);
			cmd.Parameters.Add("@GTID", gameTypeID);
			cmd.Parameters.Add("@RTID", ringTypeID);
			cmd.Parameters.Add("@OID", opponentID);
			
			cmd.Connection.Open();

			DataTable resultsTable = this.CreateDataTable();

			try
			{
				reader = cmd.ExecuteReader();
	
				while(reader.Read())
				{
					DataRow row = resultsTable.NewRow();
					
					row["PlayerID"] = Convert.ToInt32(reader["PlayerID"]);
					row["PlayerName"] = reader["PlayerName"].ToString();
					row["StartTime"] = Convert.ToDateTime(reader["StartTime"]);
					row["HandID"] = Convert.ToInt32(reader["HandID"]);
					row["SessionID"] = Convert.ToInt32(reader["SessionID"]);
					row["VPIP"] = ConvertBool(reader["VPIP"]);
					row["Pos"] = Convert.ToInt32(reader["Pos"]);
					row["SeatNo"] = Convert.ToInt32(reader["SeatNo"]);
					row["PotAmount"] = Convert.ToDecimal(reader["PotAmount"]);
					row["HoleCards"] = Convert.ToInt32(reader["HoleCards"]);
					row["CardsRanking"] = Convert.ToInt32(reader["CardsRanking"]);
					row["TableCards"] = Convert.ToInt32(reader["TableCards"]);
					row["Profit"] = Convert.ToDecimal(reader["Profit"]);
					row["Rake"] = Convert.ToDecimal(reader["Rake"]);
					row["StartStack"] = Convert.ToDecimal(reader["StartStack"]);
					row["HandFlop"] = Convert.ToInt32(reader["HandFlop"]);
					row["HandTurn"] = Convert.ToInt32(reader["HandTurn"]);
					row["HandRiver"] = Convert.ToInt32(reader["HandRiver"]);
					row["NumPlayers"] = Convert.ToInt32(reader["NumPlayers"]);
					row["HasNotes"] = reader["HasNotes"];
					row["PositionFlags"] = Convert.ToInt32(reader["PositionFlags"]);
					row["GameTypeID"] = Convert.ToInt32(reader["GameTypeID"]);
					row["BettingFlags"] = Convert.ToInt32(reader["BettingFlags"]);
					row["BettingFlags2"] = Convert.ToInt32(reader["BettingFlags2"]);
					row["SmallBlindAmount"] = Convert.ToDecimal(reader["SmallBlindAmount"]);
					row["BigBlindAmount"] = Convert.ToDecimal(reader["BigBlindAmount"]);
					row["CallCount"] = Convert.ToInt32(reader["CallCount"]);
					row["RaiseCount"] = Convert.ToInt32(reader["RaiseCount"]);
					row["TotalActions"] = Convert.ToInt32(reader["TotalActions"]);
					
					resultsTable.Rows.Add(row);
				}
			}
			catch(Exception)
			{
				throw;
			}
			finally
			{
				if(reader != null)
				{
					reader.Close();
				}
				if(conn.State != System.Data.ConnectionState.Closed)
				{	
					conn.Close();
				}
				if(cmd.Connection.State != System.Data.ConnectionState.Closed)
				{	
					cmd.Connection.Close();
				}
			}
			
			return resultsTable;	
		}
		
		public DataTable GetBySklansky(int? playerID, int sklanskyID, DateTime startDate, DateTime endDate, int siteID, int gameTypeID, int ringTypeID, int opponentID) 
		{
			if (ConnectionString == string.Empty)
			{
				throw new Exception("Connection string is not set.");
			}			
			
			FbDataReader reader = null;
			FbConnection conn = new FbConnection(ConnectionString);
			FbCommand cmd = new FbCommand("HandPlayerGetBySklansky", conn);

			cmd.CommandType = System.Data.CommandType.StoredProcedure;

			// Uses the same null-to-minus-one mapping for the player as GetByHoleCards, so one
			// call shape covers both all-player and single-player queries.
			cmd.Parameters.Add("@PID", playerID == null ? -1 : playerID.Value);
			// The ID is passed through unchanged; its valid range is whatever
			// HandPlayerGetBySklansky accepts.
			cmd.Parameters.Add("@SKID", sklanskyID);
			cmd.Parameters.Add("@SD", startDate);
			cmd.Parameters.Add("@ED", endDate);
			cmd.Parameters.Add("@SID", siteID);
			cmd.Parameters.Add("@GTID", gameTypeID);
			cmd.Parameters.Add("@RTID", ringTypeID);
			cmd.Parameters.Add("@OID", opponentID);
			
			cmd.Connection.Open();

			DataTable resultsTable = this.CreateDataTable();

			try
			{
				reader = cmd.ExecuteReader();
	
				while(reader.Read())
				{
					DataRow row = resultsTable.NewRow();
					
					row["PlayerID"] = Convert.ToInt32(reader["PlayerID"]);
					row["PlayerName"] = reader["PlayerName"].ToString();
					row["StartTime"] = Convert.ToDateTime(reader["StartTime"]);
					row["HandID"] = Convert.ToInt32(reader["HandID"]);
					row["SessionID"] = Convert.ToInt32(reader["SessionID"]);
					row["VPIP"] = ConvertBool(reader["VPIP"]);
					row["Pos"] = Convert.ToInt32(reader["Pos"]);
					row["SeatNo"] = Convert.ToInt32(reader["SeatNo"]);
					row["PotAmount"] = Convert.ToDecimal(reader["PotAmount"]);
					row["HoleCards"] = Convert.ToInt32(reader["HoleCards"]);
					row["CardsRanking"] = Convert.ToInt32(reader["CardsRanking"]);
					row["TableCards"] = Convert.ToInt32(reader["TableCards"]);
					row["Profit"] = Convert.ToDecimal(reader["Profit"]);
					row["Rake"] = Convert.ToDecimal(reader["Rake"]);
					row["StartStack"] = Convert.ToDecimal(reader["StartStack"]);
					row["HandFlop"] = Convert.ToInt32(reader["HandFlop"]);
					row["HandTurn"] = Convert.ToInt32(reader["HandTurn"]);
					row["HandRiver"] = Convert.ToInt32(reader["HandRiver"]);
					row["NumPlayers"] = Convert.ToInt32(reader["NumPlayers"]);
					row["HasNotes"] = reader["HasNotes"];
					row["PositionFlags"] = Convert.ToInt32(reader["PositionFlags"]);
					row["GameTypeID"] = Convert.ToInt32(reader["GameTypeID"]);
					row["BettingFlags"] = Convert.ToInt32(reader["BettingFlags"]);
					row["BettingFlags2"] = Convert.ToInt32(reader["BettingFlags2"]);
					row["SmallBlindAmount"] = Convert.ToDecimal(reader["SmallBlindAmount"]);
					row["BigBlindAmount"] = Convert.ToDecimal(reader["BigBlindAmount"]);
					row["CallCount"] = Convert.ToInt32(reader["CallCount"]);
					row["RaiseCount"] = Convert.ToInt32(reader["RaiseCount"]);
					row["TotalActions"] = Convert.ToInt32(reader["TotalActions"]);

					resultsTable.Rows.Add(row);
				}
			}
			catch(Exception)
			{
				throw;
			}
			finally
			{
				if(reader != null)
				{
					reader.Close();
				}
				if(conn.State != System.Data.ConnectionState.Closed)
				{	
					conn.Close();
				}
				if(cmd.Connection.State != System.Data.ConnectionState.Closed)
				{	
					cmd.Connection.Close();
				}
			}
			
			return resultsTable;	
		}

		public DataTable GetByPosition(int? playerID, int position, DateTime startDate, DateTime endDate, int siteID, int gameTypeID, int ringTypeID, int opponentID) 
		{
			if (ConnectionString == string.Empty)
			{
				throw new Exception("Connection string is not set.");
			}			
			
			FbDataReader reader = null;
			FbConnection conn = new FbConnection(ConnectionString);
			FbCommand cmd = new FbCommand("HandPlayerGetByPosition", conn);

			cmd.CommandType = System.Data.CommandType.StoredProcedure;
			// Unlike the earlier methods, parameters are bound right after CommandType with no
			// blank line; the order and the null-to-minus-one rule are the same.
			cmd.Parameters.Add("@PID", playerID == null ? -1 : playerID.Value);
			cmd.Parameters.Add("@POSID", position);
			cmd.Parameters.Add("@SD", startDate);
			cmd.Parameters.Add("@ED", endDate);
			cmd.Parameters.Add("@SID", siteID);
			cmd.Parameters.Add("@GTID", gameTypeID);
			cmd.Parameters.Add("@RTID", ringTypeID);
			cmd.Parameters.Add("@OID", opponentID);
			
			cmd.Connection.Open();

			DataTable resultsTable = this.CreateDataTable();

			try
			{
				reader = cmd.ExecuteReader();
	
				while(reader.Read())
				{
					DataRow row = resultsTable.NewRow();
					
					row["PlayerID"] = Convert.ToInt32(reader["PlayerID"]);
					row["PlayerName"] = reader["PlayerName"].ToString();
					row["StartTime"] = Convert.ToDateTime(reader["StartTime"]);
					row["HandID"] = Convert.ToInt32(reader["HandID"]);
					row["SessionID"] = Convert.ToInt32(reader["SessionID"]);
					row["VPIP"] = ConvertBool(reader["VPIP"]);
					row["Pos"] = Convert.ToInt32(reader["Pos"]);
					row["SeatNo"] = Convert.ToInt32(reader["SeatNo"]);
					row["PotAmount"] = Convert.ToDecimal(reader["PotAmount"]);
					row["HoleCards"] = Convert.ToInt32(reader["HoleCards"]);
					row["CardsRanking"] = Convert.ToInt32(reader["CardsRanking"]);
					row["TableCards"] = Convert.ToInt32(reader["TableCards"]);
					row["Profit"] = Convert.ToDecimal(reader["Profit"]);
					row["Rake"] = Convert.ToDecimal(reader["Rake"]);
					row["StartStack"] = Convert.ToDecimal(reader["StartStack"]);
					row["HandFlop"] = Convert.ToInt32(reader["HandFlop"]);
					row["HandTurn"] = Convert.ToInt32(reader["HandTurn"]);
					row["HandRiver"] = Convert.ToInt32(reader["HandRiver"]);
					row["NumPlayers"] = Convert.ToInt32(reader["NumPlayers"]);
					row["HasNotes"] = reader["HasNotes"];
					row["PositionFlags"] = Convert.ToInt32(reader["PositionFlags"]);
					row["GameTypeID"] = Convert.ToInt32(reader["GameTypeID"]);
					row["BettingFlags"] = Convert.ToInt32(reader["BettingFlags"]);
					row["BettingFlags2"] = Convert.ToInt32(reader["BettingFlags2"]);
					row["SmallBlindAmount"] = Convert.ToDecimal(reader["SmallBlindAmount"]);
					row["BigBlindAmount"] = Convert.ToDecimal(reader["BigBlindAmount"]);
					row["CallCount"] = Convert.ToInt32(reader["CallCount"]);
					row["RaiseCount"] = Convert.ToInt32(reader["RaiseCount"]);
					row["TotalActions"] = Convert.ToInt32(reader["TotalActions"]);

					resultsTable.Rows.Add(row);
				}
			}
			catch(Exception)
			{
				throw;
			}
			finally
			{
				if(reader != null)
				{
					reader.Close();
				}
				if(conn.State != System.Data.ConnectionState.Closed)
				{	
					conn.Close();
				}
				if(cmd.Connection.State != System.Data.ConnectionState.Closed)
				{	
					cmd.Connection.Close();
				}
			}
			
			return resultsTable;	
		}
	
		/// <summary>
		/// Binds the same eight parameters, in the same order and under the same names, as
		/// GetByPosition. Only the procedure name differs, so how position is matched here is
		/// decided by HandPlayerGetByPositionType.
		/// </summary>
		public DataTable GetByPositionType(int? playerID, int position, DateTime startDate, DateTime endDate, int siteID, int gameTypeID, int ringTypeID, int opponentID) 
		{
			if (ConnectionString == string.Empty)
			{
				throw new Exception("Connection string is not set.");
			}			
			
			FbDataReader reader = null;
			FbConnection conn = new FbConnection(ConnectionString);
			FbCommand cmd = new FbCommand("HandPlayerGetByPositionType", conn);

			cmd.CommandType = System.Data.CommandType.StoredProcedure;
			cmd.Parameters.Add("@PID", playerID == null ? -1 : playerID.Value);
			// The position argument is shared with GetByPosition's signature, so a caller
			// switching between the two needs no other change.
			cmd.Parameters.Add("@POSID", position);
			cmd.Parameters.Add("@SD", startDate);
			cmd.Parameters.Add("@ED", endDate);
			cmd.Parameters.Add("@SID", siteID);
			cmd.Parameters.Add("@GTID", gameTypeID);
			cmd.Parameters.Add("@RTID", ringTypeID);
			cmd.Parameters.Add("@OID", opponentID);
			
			cmd.Connection.Open();

			DataTable resultsTable = this.CreateDataTable();

			try
			{
				reader = cmd.ExecuteReader();
	
				while(reader.Read())
				{
					DataRow row = resultsTable.NewRow();
					
					row["PlayerID"] = Convert.ToInt32(reader["PlayerID"]);
					row["PlayerName"] = reader["PlayerName"].ToString();
					row["StartTime"] = Convert.ToDateTime(reader["StartTime"]);
					row["HandID"] = Convert.ToInt32(reader["HandID"]);
					row["SessionID"] = Convert.ToInt32(reader["SessionID"]);
					row["VPIP"] = ConvertBool(reader["VPIP"]);
					row["Pos"] = Convert.ToInt32(reader["Pos"]);
					row["SeatNo"] = Convert.ToInt32(reader["SeatNo"]);
					row["PotAmount"] = Convert.ToDecimal(reader["PotAmount"]);
					row["HoleCards"] = Convert.ToInt32(reader["HoleCards"]);
					row["CardsRanking"] = Convert.ToInt32(reader["CardsRanking"]);
					row["TableCards"] = Convert.ToInt32(reader["TableCards"]);
					row["Profit"] = Convert.ToDecimal(reader["Profit"]);
					row["Rake"] = Convert.ToDecimal(reader["Rake"]);
					row["StartStack"] = Convert.ToDecimal(reader["StartStack"]);
					row["HandFlop"] = Convert.ToInt32(reader["HandFlop"]);
					row["HandTurn"] = Convert.ToInt32(reader["HandTurn"]);
					row["HandRiver"] = Convert.ToInt32(reader["HandRiver"]);
					row["NumPlayers"] = Convert.ToInt32(reader["NumPlayers"]);
					row["HasNotes"] = reader["HasNotes"];
					row["PositionFlags"] = Convert.ToInt32(reader["PositionFlags"]);
					row["GameTypeID"] = Convert.ToInt32(reader["GameTypeID"]);
					row["BettingFlags"] = Convert.ToInt32(reader["BettingFlags"]);
					row["BettingFlags2"] = Convert.ToInt32(reader["BettingFlags2"]);
					row["SmallBlindAmount"] = Convert.ToDecimal(reader["SmallBlindAmount"]);
					row["BigBlindAmount"] = Convert.ToDecimal(reader["BigBlindAmount"]);
					row["CallCount"] = Convert.ToInt32(reader["CallCount"]);
					row["RaiseCount"] = Convert.ToInt32(reader["RaiseCount"]);
					row["TotalActions"] = Convert.ToInt32(reader["TotalActions"]);

					resultsTable.Rows.Add(row);
				}
			}
			catch(Exception)
			{
				throw;
			}
			finally
			{
				if(reader != null)
				{
					reader.Close();
				}
				if(conn.State != System.Data.ConnectionState.Closed)
				{	
					conn.Close();
				}
				if(cmd.Connection.State != System.Data.ConnectionState.Closed)
				{	
					cmd.Connection.Close();
				}
			}
			
			return resultsTable;	
		}

		public DataTable GetByOpponent(int? playerID, int opponentID, DateTime startDate, DateTime endDate, int siteID, int gameTypeID, int ringTypeID) 
		{
			if (ConnectionString == string.Empty)
			{
				throw new Exception("Connection string is not set.");
			}			
			
			FbDataReader reader = null;
			FbConnection conn = new FbConnection(ConnectionString);
			FbCommand cmd = new FbCommand("HandPlayerGetByOpponent", conn);

			cmd.CommandType = System.Data.CommandType.StoredProcedure;
			cmd.Parameters.Add("@PID", playerID == null ? -1 : playerID.Value);
			// Here @OID is the main key instead of a trailing filter, but it keeps the same
			// parameter name as in the other methods.
			cmd.Parameters.Add("@OID", opponentID);
			cmd.Parameters.Add("@SD", startDate);
			cmd.Parameters.Add("@ED", endDate);
			cmd.Parameters.Add("@SID", siteID);
			cmd.Parameters.Add("@GTID", gameTypeID);
			cmd.Parameters.Add("@RTID", ringTypeID);
			
			cmd.Connection.Open();

			DataTable resultsTable = this.CreateDataTable();

			try
			{
				reader = cmd.ExecuteReader();
	
				while(reader.Read())
				{
					DataRow row = resultsTable.NewRow();
					
					row["PlayerID"] = Convert.ToInt32(reader["PlayerID"]);
					row["PlayerName"] = reader["PlayerName"].ToString();
					row["StartTime"] = Convert.ToDateTime(reader["StartTime"]);
					row["HandID"] = Convert.ToInt32(reader["HandID"]);
					row["SessionID"] = Convert.ToInt32(reader["SessionID"]);
					row["VPIP"] = ConvertBool(reader["VPIP"]);
					row["Pos"] = Convert.ToInt32(reader["Pos"]);
					row["SeatNo"] = Convert.ToInt32(reader["SeatNo"]);
					row["PotAmount"] = Convert.ToDecimal(reader["PotAmount"]);
					row["HoleCards"] = Convert.ToInt32(reader["HoleCards"]);
					row["CardsRanking"] = Convert.ToInt32(reader["CardsRanking"]);
					row["TableCards"] = Convert.ToInt32(reader["TableCards"]);
					row["Profit"] = Convert.ToDecimal(reader["Profit"]);
					row["Rake"] = Convert.ToDecimal(reader["Rake"]);
					row["StartStack"] = Convert.ToDecimal(reader["StartStack"]);
					row["HandFlop"] = Convert.ToInt32(reader["HandFlop"]);
					row["HandTurn"] = Convert.ToInt32(reader["HandTurn"]);
					row["HandRiver"] = Convert.ToInt32(reader["HandRiver"]);
					row["NumPlayers"] = Convert.ToInt32(reader["NumPlayers"]);
					row["HasNotes"] = reader["HasNotes"];
					row["PositionFlags"] = Convert.ToInt32(reader["PositionFlags"]);
					row["GameTypeID"] = Convert.ToInt32(reader["GameTypeID"]);
					row["BettingFlags"] = Convert.ToInt32(reader["BettingFlags"]);
					row["BettingFlags2"] = Convert.ToInt32(reader["BettingFlags2"]);
					row["SmallBlindAmount"] = Convert.ToDecimal(reader["SmallBlindAmount"]);
					row["BigBlindAmount"] = Convert.ToDecimal(reader["BigBlindAmount"]);
					row["CallCount"] = Convert.ToInt32(reader["CallCount"]);
					row["RaiseCount"] = Convert.ToInt32(reader["RaiseCount"]);
					row["TotalActions"] = Convert.ToInt32(reader["TotalActions"]);

					resultsTable.Rows.Add(row);
				}
			}
			catch(Exception)
			{
				throw;
			}
			finally
			{
				if(reader != null)
				{
					reader.Close();
				}
				if(conn.State != System.Data.ConnectionState.Closed)
				{	
					conn.Close();
				}
				if(cmd.Connection.State != System.Data.ConnectionState.Closed)
				{	
					cmd.Connection.Close();
				}
			}
			
			return resultsTable;	
		}

		public DataTable GetBySession(int? playerID, int sessionID, DateTime startDate, DateTime endDate, int siteID, int gameTypeID, int ringTypeID, int opponentID) 
		{
			if (ConnectionString == string.Empty)
			{
				throw new Exception("Connection string is not set.");
			}			
			
			FbDataReader reader = null;
			FbConnection conn = new FbConnection(ConnectionString);
			FbCommand cmd = new FbCommand("HandPlayerGetBySession", conn);

			cmd.CommandType = System.Data.CommandType.StoredProcedure;
			cmd.Parameters.Add("@PID", playerID == null ? -1 : playerID.Value);
			// @SID is the session key in this method only.
			cmd.Parameters.Add("@SID", sessionID);
			cmd.Parameters.Add("@SD", startDate);
			cmd.Parameters.Add("@ED", endDate);
			// The site filter is named @STID here so that @SID stays free for the session.
			cmd.Parameters.Add("@STID", siteID);
			cmd.Parameters.Add("@GTID", gameTypeID);
			cmd.Parameters.Add("@RTID", ringTypeID);
			cmd.Parameters.Add("@OID", opponentID);
			
			cmd.Connection.Open();

			DataTable resultsTable = this.CreateDataTable();

			try
			{
				reader = cmd.ExecuteReader();
	
				while(reader.Read())
				{
					DataRow row = resultsTable.NewRow();
					
					row["PlayerID"] = Convert.ToInt32(reader["PlayerID"]);
					row["PlayerName"] = reader["PlayerName"].ToString();
					row["StartTime"] = Convert.ToDateTime(reader["StartTime"]);
					row["HandID"] = Convert.ToInt32(reader["HandID"]);
					row["SessionID"] = Convert.ToInt32(reader["SessionID"]);
					row["VPIP"] = ConvertBool(reader["VPIP"]);
					row["Pos"] = Convert.ToInt32(reader["Pos"]);
					row["SeatNo"] = Convert.ToInt32(reader["SeatNo"]);
					row["PotAmount"] = Convert.ToDecimal(reader["PotAmount"]);
					row["HoleCards"] = Convert.ToInt32(reader["HoleCards"]);
					row["CardsRanking"] = Convert.ToInt32(reader["CardsRanking"]);
					row["TableCards"] = Convert.ToInt32(reader["TableCards"]);
					row["Profit"] = Convert.ToDecimal(reader["Profit"]);
					row["Rake"] = Convert.ToDecimal(reader["Rake"]);
					row["StartStack"] = Convert.ToDecimal(reader["StartStack"]);
					row["HandFlop"] = Convert.ToInt32(reader["HandFlop"]);
					row["HandTurn"] = Convert.ToInt32(reader["HandTurn"]);
					row["HandRiver"] = Convert.ToInt32(reader["HandRiver"]);
					row["NumPlayers"] = Convert.ToInt32(reader["NumPlayers"]);
					row["HasNotes"] = reader["HasNotes"];
					row["PositionFlags"] = Convert.ToInt32(reader["PositionFlags"]);
					row["GameTypeID"] = Convert.ToInt32(reader["GameTypeID"]);
					row["BettingFlags"] = Convert.ToInt32(reader["BettingFlags"]);
					row["BettingFlags2"] = Convert.ToInt32(reader["BettingFlags2"]);
					row["SmallBlindAmount"] = Convert.ToDecimal(reader["SmallBlindAmount"]);
					row["BigBlindAmount"] = Convert.ToDecimal(reader["BigBlindAmount"]);
					row["CallCount"] = Convert.ToInt32(reader["CallCount"]);
					row["RaiseCount"] = Convert.ToInt32(reader["RaiseCount"]);
					row["TotalActions"] = Convert.ToInt32(reader["TotalActions"]);

					resultsTable.Rows.Add(row);
				}
			}
			catch(Exception)
			{
				throw;
			}
			finally
			{
				if(reader != null)
				{
					reader.Close();
				}
				if(conn.State != System.Data.ConnectionState.Closed)
				{	
					conn.Close();
				}
				if(cmd.Connection.State != System.Data.ConnectionState.Closed)
				{	
					cmd.Connection.Close();
				}
			}
			
			return resultsTable;	
		}

		public DataTable GetBySite(int? playerID, int siteID, DateTime startDate, DateTime endDate, int gameTypeID, int ringTypeID, int opponentID) 
		{
			if (ConnectionString == string.Empty)
			{
				throw new Exception("Connection string is not set.");
			}			
			
			FbDataReader reader = null;
			FbConnection conn = new FbConnection(ConnectionString);
			FbCommand cmd = new FbCommand("HandPlayerGetBySite", conn);

			cmd.CommandType = System.Data.CommandType.StoredProcedure;
			cmd.Parameters.Add("@PID", playerID == null ? -1 : playerID.Value);
			// Sent second, after the optional player, in the same slot other methods give their
			// main key.
			cmd.Parameters.Add("@SID", siteID);
			cmd.Parameters.Add("@SD", startDate);
			cmd.Parameters.Add("@ED", endDate);
			cmd.Parameters.Add("@GTID", gameTypeID);
			cmd.Parameters.Add("@RTID", ringTypeID);
			cmd.Parameters.Add("@OID", opponentID);
			
			cmd.Connection.Open();

			DataTable resultsTable = this.CreateDataTable();

			try
			{
				reader = cmd.ExecuteReader();
	
				while(reader.Read())
				{
					DataRow row = resultsTable.NewRow();
					
					row["PlayerID"] = Convert.ToInt32(reader["PlayerID"]);
					row["PlayerName"] = reader["PlayerName"].ToString();
					row["StartTime"] = Convert.ToDateTime(reader["StartTime"]);
					row["HandID"] = Convert.ToInt32(reader["HandID"]);
					row["SessionID"] = Convert.ToInt32(reader["SessionID"]);
					row["VPIP"] = ConvertBool(reader["VPIP"]);
					row["Pos"] = Convert.ToInt32(reader["Pos"]);
					row["SeatNo"] = Convert.ToInt32(reader["SeatNo"]);
					row["PotAmount"] = Convert.ToDecimal(reader["PotAmount"]);
					row["HoleCards"] = Convert.ToInt32(reader["HoleCards"]);
					row["CardsRanking"] = Convert.ToInt32(reader["CardsRanking"]);
					row["TableCards"] = Convert.ToInt32(reader["TableCards"]);
					row["Profit"] = Convert.ToDecimal(reader["Profit"]);
					row["Rake"] = Convert.ToDecimal(reader["Rake"]);
					row["StartStack"] = Convert.ToDecimal(reader["StartStack"]);
					row["HandFlop"] = Convert.ToInt32(reader["HandFlop"]);
					row["HandTurn"] = Convert.ToInt32(reader["HandTurn"]);
					row["HandRiver"] = Convert.ToInt32(reader["HandRiver"]);
					row["NumPlayers"] = Convert.ToInt32(reader["NumPlayers"]);
					row["HasNotes"] = reader["HasNotes"];
					row["PositionFlags"] = Convert.ToInt32(reader["PositionFlags"]);
					row["GameTypeID"] = Convert.ToInt32(reader["GameTypeID"]);
					row["BettingFlags"] = Convert.ToInt32(reader["BettingFlags"]);
					row["BettingFlags2"] = Convert.ToInt32(reader["BettingFlags2"]);
					row["SmallBlindAmount"] = Convert.ToDecimal(reader["SmallBlindAmount"]);
					row["BigBlindAmount"] = Convert.ToDecimal(reader["BigBlindAmount"]);
					row["CallCount"] = Convert.ToInt32(reader["CallCount"]);
					row["RaiseCount"] = Convert.ToInt32(reader["RaiseCount"]);
					row["TotalActions"] = Convert.ToInt32(reader["TotalActions"]);

					resultsTable.Rows.Add(row);
				}
			}
			catch(Exception)
			{
				throw;
			}
			finally
			{
				if(reader != null)
				{
					reader.Close();
				}
				if(conn.State != System.Data.ConnectionState.Closed)
				{	
					conn.Close();
				}
				if(cmd.Connection.State != System.Data.ConnectionState.Closed)
				{	
					cmd.Connection.Close();
				}
			}
			
			return resultsTable;	
		}

		/// <summary>
		/// Filters by a pair of blinds. smallBlind and bigBlind are decimal, so amounts such as
		/// 0.25 and 0.50 reach the procedure without binary floating-point rounding.
		/// </summary>
		public DataTable GetByStakes(int? playerID, decimal smallBlind, decimal bigBlind, DateTime startDate, DateTime endDate, int siteID, int gameTypeID, int ringTypeID, int opponentID) 
		{
			if (ConnectionString == string.Empty)
			{
				throw new Exception("Connection string is not set.");
			}			
			
			FbDataReader reader = null;
			FbConnection conn = new FbConnection(ConnectionString);
			FbCommand cmd = new FbCommand("HandPlayerGetByStakes", conn);

			cmd.CommandType = System.Data.CommandType.StoredProcedure;
			cmd.Parameters.Add("@PID", playerID == null ? -1 : playerID.Value);
			// Both blinds are bound separately as @SB and @BB; matching is left to the procedure,
			// and rows come back with SmallBlindAmount and BigBlindAmount read as decimal.
			cmd.Parameters.Add("@SB", smallBlind);
			cmd.Parameters.Add("@BB", bigBlind);
			cmd.Parameters.Add("@SD", startDate);
			cmd.Parameters.Add("@ED", endDate);
			cmd.Parameters.Add("@SID", siteID);
			cmd.Parameters.Add("@GTID", gameTypeID);
			cmd.Parameters.Add("@RTID", ringTypeID);
			cmd.Parameters.Add("@OID", opponentID);
			
			cmd.Connection.Open();

			DataTable resultsTable = this.CreateDataTable();

			try
			{
				reader = cmd.ExecuteReader();
	
				while(reader.Read())
				{
					DataRow row = resultsTable.NewRow();
					
					row["PlayerID"] = Convert.ToInt32(reader["PlayerID"]);
					row["PlayerName"] = reader["PlayerName"].ToString();
					row["StartTime"] = Convert.ToDateTime(reader["StartTime"]);
					row["HandID"] = Convert.ToInt32(reader["HandID"]);
					row["SessionID"] = Convert.ToInt32(reader["SessionID"]);
					row["VPIP"] = ConvertBool(reader["VPIP"]);
					row["Pos"] = Convert.ToInt32(reader["Pos"]);
					row["SeatNo"] = Convert.ToInt32(reader["SeatNo"]);
					row["PotAmount"] = Convert.ToDecimal(reader["PotAmount"]);
					row["HoleCards"] = Convert.ToInt32(reader["HoleCards"]);
					row["CardsRanking"] = Convert.ToInt32(reader["CardsRanking"]);
					row["TableCards"] = Convert.ToInt32(reader["TableCards"]);
					row["Profit"] = Convert.ToDecimal(reader["Profit"]);
					row["Rake"] = Convert.ToDecimal(reader["Rake"]);
					row["StartStack"] = Convert.ToDecimal(reader["StartStack"]);
					row["HandFlop"] = Convert.ToInt32(reader["HandFlop"]);
					row["HandTurn"] = Convert.ToInt32(reader["HandTurn"]);
					row["HandRiver"] = Convert.ToInt32(reader["HandRiver"]);
					row["NumPlayers"] = Convert.ToInt32(reader["NumPlayers"]);
					row["HasNotes"] = reader["HasNotes"];
					row["PositionFlags"] = Convert.ToInt32(reader["PositionFlags"]);
					row["GameTypeID"] = Convert.ToInt32(reader["GameTypeID"]);
					row["BettingFlags"] = Convert.ToInt32(reader["BettingFlags"]);
					row["BettingFlags2"] = Convert.ToInt32(reader["BettingFlags2"]);
					row["SmallBlindAmount"] = Convert.ToDecimal(reader["SmallBlindAmount"]);
					row["BigBlindAmount"] = Convert.ToDecimal(reader["BigBlindAmount"]);
					row["CallCount"] = Convert.ToInt32(reader["CallCount"]);
					row["RaiseCount"] = Convert.ToInt32(reader["RaiseCount"]);
					row["TotalActions"] = Convert.ToInt32(reader["TotalActions"]);

					resultsTable.Rows.Add(row);
				}
			}
			catch(Exception)
			{
				throw;
			}
			finally
			{
				if(reader != null)
				{
					reader.Close();
				}
				if(conn.State != System.Data.ConnectionState.Closed)
				{	
					conn.Close();
				}
				if(cmd.Connection.State != System.Data.ConnectionState.Closed)
				{	
					cmd.Connection.Close();
				}
	
			}
			
			return resultsTable;	
		}

		/// <summary>
		/// Writes one player's record for one hand through HandPlayerInsert. Some values the read
		/// methods return, such as PlayerName, SessionID, NumPlayers, GameTypeID, TableCards and
		/// the blind amounts, are not parameters here. They come back from the procedures that read
		/// rows.
		/// </summary>
		public bool Insert(int playerID,
											 int handID,
											 bool vpip,
											 int position,
											 int seatNo,
											 decimal potAmount,											 
											 int cards,
											 int cardsRanking,
											 decimal profit,
											 decimal rake,
											 decimal startStack,
											 int handFlop,
											 int handTurn,
											 int handRiver,
											 int positionFlags,
											 int bettingFlags,
											 int bettingFlags2,
											 int callCount,
											 int raiseCount,
											 int totalActions)
		{
			if (ConnectionString == string.Empty)
			{
				throw new Exception("Connection string is not set.");
			}

			// Stays false unless ExecuteNonQuery completes without throwing; only then is it set
			// to true.
			bool result = false;

			FbConnection conn = new FbConnection(ConnectionString);
			FbCommand cmd = new FbCommand("HandPlayerInsert", conn);

			cmd.CommandType = System.Data.CommandType.StoredProcedure;

			cmd.Parameters.Add("@PlayerID", playerID);
			cmd.Parameters.Add("@HandID", handID);
			// The bool is turned into its stored form by the base-class helper
			// ConvertToBoolString; reads decode the VPIP column with ConvertBool.
			cmd.Parameters.Add("@VPIP", DataAccessBase.ConvertToBoolString(vpip));
			cmd.Parameters.Add("@Pos", position);
			cmd.Parameters.Add("@SeatNo", seatNo);
			cmd.Parameters.Add("@PotAmount", potAmount);
			// The argument named cards fills @HoleCards, which the read methods return as the
			// HoleCards column.
			cmd.Parameters.Add("@HoleCards", cards);
			cmd.Parameters.Add("@CardsRanking", cardsRanking);
			cmd.Parameters.Add("@Profit", profit);
			cmd.Parameters.Add("@Rake", rake);
			cmd.Parameters.Add("@StartStack", startStack);
			cmd.Parameters.Add("@HandFlop", handFlop);
			cmd.Parameters.Add("@HandTurn", handTurn);
			cmd.Parameters.Add("@HandRiver", handRiver);
			// Convert.ToByte narrows positionFlags to the range 0 to 255. A value of 3 passes as
			// 3, while 256 or -1 throws OverflowException. This happens before the try block, so
			// that exception reaches the caller unwrapped, before any connection opens.
			cmd.Parameters.Add("@PositionFlags", Convert.ToByte(positionFlags));
			cmd.Parameters.Add("@BettingFlags", bettingFlags);
			cmd.Parameters.Add("@BettingFlags2", bettingFlags2);
			cmd.Parameters.Add("@CallCount", callCount);
			cmd.Parameters.Add("@RaiseCount", raiseCount);
			cmd.Parameters.Add("@TotalActions", totalActions);

			try
			{
				// Unlike the read methods, the connection is opened inside try, so a connection
				// failure is also wrapped with the method prefix below.
				cmd.Connection.Open();

				cmd.ExecuteNonQuery();

				result = true;
			}
			catch(Exception ex)
			{
				// Only the message text is carried over. A failure with message X reaches the
				// caller as a plain Exception whose message is "HandPlayer.DAL.Insert - X".
				throw new Exception("HandPlayer.DAL.Insert - " + ex.Message);
			}
			finally
			{
				// Runs whether the procedure succeeded or threw, so the connection is closed
				// before either the return or the wrapped exception leaves the method.
				if(conn.State != System.Data.ConnectionState.Closed)
				{	
					conn.Close();
				}
				if(cmd.Connection.State != System.Data.ConnectionState.Closed)
				{	
					cmd.Connection.Close();
				}
			}

			return result;
		}

		/// <summary>
		/// Sends the same twenty values as Insert, in the same order and under the same parameter
		/// names, to HandPlayerUpdate. playerID and handID are the only identifiers passed, so any
		/// row matching is done with them inside the procedure.
		/// </summary>
		public bool Update(int playerID,
			int handID,
			bool vpip,
			int position,
			int seatNo,
			decimal potAmount,											 
			int cards,
			int cardsRanking,
			decimal profit,
			decimal rake,
			decimal startStack,
			int handFlop,
			int handTurn,
			int handRiver,
			int positionFlags,
			int bettingFlags,
			int bettingFlags2,
			int callCount,
			int raiseCount,
			int totalActions)
		{
			if (ConnectionString == string.Empty)
			{
				throw new Exception("Connection string is not set.");
			}

			// Follows the same rule as Insert: true is set only after ExecuteNonQuery returns, so
			// a caller sees either true or an exception.
			bool result = false;

			FbConnection conn = new FbConnection(ConnectionString);
			FbCommand cmd = new FbCommand("HandPlayerUpdate", conn);

			cmd.CommandType = System.Data.CommandType.StoredProcedure;

			cmd.Parameters.Add("@PlayerID", playerID);
			cmd.Parameters.Add("@HandID", handID);
			cmd.Parameters.Add("@VPIP", DataAccessBase.ConvertToBoolString(vpip));
			cmd.Parameters.Add("@Pos", position);
			cmd.Parameters.Add("@SeatNo", seatNo);
			cmd.Parameters.Add("@PotAmount", potAmount);
			cmd.Parameters.Add("@HoleCards", cards);
			cmd.Parameters.Add("@CardsRanking", cardsRanking);
			cmd.Parameters.Add("@Profit", profit);
			cmd.Parameters.Add("@Rake", rake);
			cmd.Parameters.Add("@StartStack", startStack);
			cmd.Parameters.Add("@HandFlop", handFlop);
			cmd.Parameters.Add("@HandTurn", handTurn);
			cmd.Parameters.Add("@HandRiver", handRiver);
			// Uses the same 0 to 255 narrowing as Insert, again outside the try block.
			// Out-of-range flags throw OverflowException without the Update prefix.
			cmd.Parameters.Add("@PositionFlags", Convert.ToByte(positionFlags));
			cmd.Parameters.Add("@BettingFlags", bettingFlags);
			cmd.Parameters.Add("@BettingFlags2", bettingFlags2);
			cmd.Parameters.Add("@CallCount", callCount);
			cmd.Parameters.Add("@RaiseCount", raiseCount);
			cmd.Parameters.Add("@TotalActions", totalActions);

			try
			{
				cmd.Connection.Open();

				cmd.ExecuteNonQuery();

				result = true;
			}
			catch(Exception ex)
			{
				// The prefix names Update, so a caller can tell from the message alone which write
				// path failed.
				throw new Exception("HandPlayer.DAL.Update - " + ex.Message);
			}
			finally
			{
				if(conn.State != System.Data.ConnectionState.Closed)
				{	
					conn.Close();
				}
				if(cmd.Connection.State != System.Data.ConnectionState.Closed)
				{	
					cmd.Connection.Close();
				}
			}

			return result;
		}

		/// <summary>
		/// Builds the empty 29-column schema named HandPlayer that every read method fills. Column
		/// names must match the names used in the row assignments, and the types set how values are
		/// held. Amounts are decimal, VPIP and HasNotes are bool, StartTime is DateTime, PlayerName
		/// is a string and the rest are int. A new table is made on each call, so separate reads
		/// never share rows.
		/// </summary>
		private DataTable CreateDataTable()
		{
			DataTable resultsTable = new DataTable("HandPlayer");

			resultsTable.Columns.Add("PlayerID", typeof(int));
			resultsTable.Columns.Add("PlayerName", typeof(string));
			resultsTable.Columns.Add("StartTime", typeof(DateTime));
			resultsTable.Columns.Add("HandID", typeof(int));
			resultsTable.Columns.Add("SessionID", typeof(int));
			// VPIP receives the result of ConvertBool; an assignment that is not a bool or
			// convertible to one throws at the DataRow indexer.
			resultsTable.Columns.Add("VPIP", typeof(bool));
			resultsTable.Columns.Add("Pos", typeof(int));
			resultsTable.Columns.Add("SeatNo", typeof(int));
			resultsTable.Columns.Add("PotAmount", typeof(decimal));
			resultsTable.Columns.Add("HoleCards", typeof(int));
			resultsTable.Columns.Add("CardsRanking", typeof(int));
			resultsTable.Columns.Add("TableCards", typeof(int));
			resultsTable.Columns.Add("Profit", typeof(decimal));
			resultsTable.Columns.Add("Rake", typeof(decimal));
			resultsTable.Columns.Add("StartStack", typeof(decimal));
			resultsTable.Columns.Add("HandFlop", typeof(int));
			resultsTable.Columns.Add("HandTurn", typeof(int));
			resultsTable.Columns.Add("HandRiver", typeof(int));
			resultsTable.Columns.Add("NumPlayers", typeof(int));
			// HasNotes is filled straight from the reader, so this column's bool type is what
			// converts the stored value.
			resultsTable.Columns.Add("HasNotes", typeof(bool));
			resultsTable.Columns.Add("PositionFlags", typeof(int));
			resultsTable.Columns.Add("GameTypeID", typeof(int));
			resultsTable.Columns.Add("BettingFlags", typeof(int));
			resultsTable.Columns.Add("BettingFlags2", typeof(int));
			resultsTable.Columns.Add("SmallBlindAmount", typeof(decimal));
			resultsTable.Columns.Add("BigBlindAmount", typeof(decimal));
			resultsTable.Columns.Add("CallCount", typeof(int));
			resultsTable.Columns.Add("RaiseCount", typeof(int));
			// Last of the 29 columns, matching the TotalActions assignment that ends each read
			// loop.
			resultsTable.Columns.Add("TotalActions", typeof(int));
			return resultsTable;
		}
	}
}
