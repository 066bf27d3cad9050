/*
 * Pairs a numeric UID index with its string form and supplies comparison delegates for sorting
 * such pairs by index. One constructor builds the string from prefix, index and a fixed width. The
 * other keeps a string read from a document alongside its parsed number.
 */
namespace SYBETO.ProfileManagement.Cuix
{
    public class ContainerUidElement
    {
        private int index;
        private string value;

        public ContainerUidElement(int index, string prefix, char fillElement, int digitsCount)
        {
            this.index = index;
            // The format item {0,N} right-aligns the index in N characters padded with spaces, and
            // Replace then turns every space into the fill character, including any space in the
            // prefix. Example: prefix XLS_, width 4, fill '0', index 7 gives "XLS_   7" and then
            // "XLS_0007". Index 12345 is wider than 4 and is kept whole as "XLS_12345".
            this.value = string.Format(prefix + "{0," + digitsCount.ToString() + "}", this.index).Replace(' ', fillElement);
        }
        public ContainerUidElement(int index, string value)
        {
            this.index = index;
            this.value = value;
        }
        
        public int Index
        {
            get
            {
                return this.index;
            }
        }
        public string Value
        {
            get
            {
                return this.value;
            }
        }

        /// <summary>
        /// Orders by ascending index, with a null placed ahead of a non-null element.
        /// ContainerUid.GenerateUid sorts with this comparer.
        /// </summary>
        public static int CompareByIndex_Ascending(ContainerUidElement x, ContainerUidElement y)
        {
            if (x == null && y != null)
            {
                return -1;
            }
            else if (x != null && y == null)
            {
                return 1;
            }

            if (x.index == y.index)
            {
                return 0;
            }
            else if (x.index < y.index)
            {
                return -1;
            }
            else if (x.index > y.index)
            {
                return 1;
            }

            return 0;
        }
        /// <summary>
        /// Reverses the ascending order, with a null placed after a non-null element.
        /// </summary>
        public static int CompareByIndex_Descending(ContainerUidElement x, ContainerUidElement y)
        {
            if (x == null && y != null)
            {
                return 1;
            }
            else if (x != null && y == null)
            {
                return -1;
            }

            if (x.index == y.index)
            {
                return 0;
            }
            else if (x.index < y.index)
            {
                return 1;
            }
            else if (x.index > y.index)
            {
                return -1;
            }

            return 0;
        }
    }
}
