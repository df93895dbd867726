/*
 * Holds one stage of a tournament: its stage and level numbers, blinds, ante and hand count, tied
 * to a tournament ID and keyed by its own stage ID. Objects are built only from a row the caller
 * supplies; Populate fills every field through the notifying setters and marks the object not new.
 * Save() ends any edit, then either inserts a new stage and takes the ID the data layer returns,
 * or updates a changed one; there is no delete call.
 */
using System;
using System.Data;

namespace Tracker.BLL
{
    public class TournamentStage : TrackerEntityBase
    {
        /// <summary>
        /// Zero on a new object. Save replaces it with the ID returned by Insert, and Update uses
        /// it as the key for existing stages.
        /// </summary>
        private int _stageID;

        private int _tournamentID;

        private int _stageNo;

        private int _levelNo;

        private decimal _smallBlind;

        private decimal _bigBlind;

        private decimal _ante;

        private int _numHands;

        public TournamentStage()
        {
        }

        public int StageID
        {
            get
            {
                return this._stageID;
            }
            set
            {
                if (this._stageID != value)
                {
                    this._stageID = value;
                    this.NotifyChanged(new string[]
                    {
                        "StageID"
                    });
                }
            }
        }

        public int TournamentID
        {
            get
            {
                return this._tournamentID;
            }
            set
            {
                if (this._tournamentID != value)
                {
                    this._tournamentID = value;
                    this.NotifyChanged(new string[]
                    {
                        "TournamentID"
                    });
                }
            }
        }

        public int StageNo
        {
            get
            {
                return this._stageNo;
            }
            set
            {
                if (this._stageNo != value)
                {
                    this._stageNo = value;
                    this.NotifyChanged(new string[]
                    {
                        "StageNo"
                    });
                }
            }
        }

        public int LevelNo
        {
            get
            {
                return this._levelNo;
            }
            set
            {
                if (this._levelNo != value)
                {
                    this._levelNo = value;
                    this.NotifyChanged(new string[]
                    {
                        "LevelNo"
                    });
                }
            }
        }

        public decimal SmallBlind
        {
            get
            {
                return this._smallBlind;
            }
            set
            {
                if (this._smallBlind != value)
                {
                    this._smallBlind = value;
                    this.NotifyChanged(new string[]
                    {
                        "SmallBlind"
                    });
                }
            }
        }

        public decimal BigBlind
        {
            get
            {
                return this._bigBlind;
            }
            set
            {
                if (this._bigBlind != value)
                {
                    this._bigBlind = value;
                    this.NotifyChanged(new string[]
                    {
                        "BigBlind"
                    });
                }
            }
        }

        public decimal Ante
        {
            get
            {
                return this._ante;
            }
            set
            {
                if (this._ante != value)
                {
                    this._ante = value;
                    this.NotifyChanged(new string[]
                    {
                        "Ante"
                    });
                }
            }
        }

        public int NumHands
        {
            get
            {
                return this._numHands;
            }
            set
            {
                if (this._numHands != value)
                {
                    this._numHands = value;
                    this.NotifyChanged(new string[]
                    {
                        "NumHands"
                    });
                }
            }
        }

        /// <summary>
        /// There is no lookup by ID, so a stage is only built from a row the caller already has. A
        /// null row makes Populate throw NullReferenceException.
        /// </summary>
        public static TournamentStage Create(DataRow tournamentStageRow)
        {
            TournamentStage tournamentStage = new TournamentStage();
            tournamentStage.Populate(tournamentStageRow);
            return tournamentStage;
        }

        public bool Save()
        {
            bool retVal = false;
            // EndEdit runs first so that the IsEditing and IsValid checks see the committed
            // values. If either check fails, Save returns false without calling the data layer.
            base.EndEdit();
            if (!base.IsEditing && base.IsValid)
            {
                Tracker.DAL.TournamentStage obj = new Tracker.DAL.TournamentStage();
                // A loaded stage that is marked deleted skips both branches and returns false. A
                // new stage goes to insert whatever its deleted flag says.
                if (!base.IsDeleted || base.IsNew)
                {
                    if (base.IsNew)
                    {
                        // Insert's return value overwrites StageID through the setter, so a
                        // changed ID raises its notification even when the insert reports failure.
                        this.StageID = obj.Insert(this.TournamentID, this.StageNo, this.LevelNo, this.SmallBlind, this.BigBlind, this.Ante, this.NumHands);
                        // Only a positive ID counts as success. For example, a return of 42 clears
                        // IsNew and returns true, while a return of 0 leaves IsNew set, so the
                        // next Save tries the insert again.
                        if (this.StageID > 0)
                        {
                            base.IsNew = false;
                            retVal = true;
                        }
                    }
                    else if (base.IsDirty && obj.Update(this.StageID, this.TournamentID, this.StageNo, this.LevelNo, this.SmallBlind, this.BigBlind, this.Ante, this.NumHands))
                    {
                        // A loaded stage reaches Update only when dirty. An unchanged stage
                        // returns false, the same result as a failed write.
                        retVal = true;
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// All eight columns are required. A DBNull in any of them makes Convert throw
        /// InvalidCastException, and the fields assigned before it keep their new values.
        /// </summary>
        private void Populate(DataRow tournamentRow)
        {
            this.StageID = Convert.ToInt32(tournamentRow["StageID"]);
            this.TournamentID = Convert.ToInt32(tournamentRow["TournamentID"]);
            this.StageNo = Convert.ToInt32(tournamentRow["StageNo"]);
            this.LevelNo = Convert.ToInt32(tournamentRow["LevelNo"]);
            this.SmallBlind = Convert.ToDecimal(tournamentRow["SmallBlind"]);
            this.BigBlind = Convert.ToDecimal(tournamentRow["BigBlind"]);
            this.Ante = Convert.ToDecimal(tournamentRow["Ante"]);
            this.NumHands = Convert.ToInt32(tournamentRow["NumHands"]);
            // Marking the object not new routes its next Save to the update branch.
            base.IsNew = false;
        }
    }
}
