using System;

namespace Pub_Class
{
    /// <summary>A grid cell's position.</summary>
    public class Cell
    {
        public int Row;
        public int Col;
    }

    /// <summary>One condition of a report's condition list: its tab order, caption and value; a list of them sorts by tab order.</summary>
    public class ClsListItem : IComparable<ClsListItem>
    {
        public int Index;
        public string Text;
        public string Value;

        public ClsListItem(int iIndex, string sText, string sValue)
        {
            Index = iIndex;
            Text = sText;
            Value = sValue;
        }

        public int CompareTo(ClsListItem oOther)
        {
            return Index.CompareTo(oOther.Index);
        }
    }
}
