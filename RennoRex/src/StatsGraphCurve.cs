using System;

namespace RennoRex
{
    /// <summary>
    /// One statistic drawn in the stats history graph: the SessionStats property it reads, the
    /// curve's title and the kind of value, which picks the graph's axis.
    /// </summary>
    public class StatsGraphCurve
    {
        public enum StatGraphType { None, Percent, Cash, Chip, Other }

        private string _statName;
        private string _title;
        private StatGraphType _statType;

        public string StatName
        {
            get { return _statName; }
            set { _statName = value; }
        }

        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        public StatGraphType StatType
        {
            get { return _statType; }
            set { _statType = value; }
        }

        /// <summary>
        /// Reads a label's Tag of the form "StatName|Title|StatType".
        /// </summary>
        public static StatsGraphCurve ParseStatGraphCurveObject(string text)
        {
            string[] parts = text.Split('|');
            StatsGraphCurve curve = new StatsGraphCurve();
            curve.StatName = parts[0];
            curve.Title = parts[1];
            curve.StatType = (StatGraphType)Enum.Parse(typeof(StatGraphType), parts[2]);
            return curve;
        }
    }
}
