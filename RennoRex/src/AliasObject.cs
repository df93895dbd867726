namespace RennoRex
{
    /// <summary>
    /// A row of AliasObjectCollection: the player an alias belongs to.
    /// </summary>
    internal class AliasObject
    {
        private int _playerID;

        public int PlayerID
        {
            get { return _playerID; }
            set { _playerID = value; }
        }
    }
}
