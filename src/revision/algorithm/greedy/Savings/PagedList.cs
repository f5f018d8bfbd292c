namespace com.draravan.jopt.revision.algorithm.greedy.Savings
{
    using List = java.util.List;
    using ArrayList = java.util.ArrayList;

    /// <summary>
    /// Given a list and a page size this list will partition the elements of the given list into
    /// pages (sublists). Every sublist is accessible by his index like a two dimensional array.
    /// e.g. <br />
    /// <br />
    /// Example 1: A list with size 6 (elements) and partition size 4 will lead to a partitioned list
    /// with size of two (pages). The first sublist (page 0) will contain the elements from 0 (start
    /// inclusive) to 4 (end exclusive). The second sublist (page 1) will contain the elements from 4
    /// (start inclusive) to 6 (end exclusive because there are no more elements in the given list).
    /// <br />
    /// <br />
    /// Example 2: A list with size 10 (elements) and partition size 4 will lead to a partitioned
    /// list with size of three (pages). The first sublist (page 0) will contain the elements from 0
    /// (start inclusive) to 4 (end exclusive). The second sublist (page 1) will contain the elements
    /// from 4 (start inclusive) to 8 (end exclusive) and the third sublist (page 2) will contain the
    /// elements from 8 (start inclusive) to 10 (end exclusive because there are no more elements in
    /// the given list). <br />
    /// <br />
    /// </summary>
    public sealed class PagedList : java.util.AbstractList
    {

        private List list;
        private int pageSize;

        public PagedList(List list, int pageSize)
        {
            // The source list is copied, so later changes to it do not show in the pages.
            this.list = new ArrayList(list);
            this.pageSize = pageSize;
        }

        /// <summary>
        /// Page p covers [p*pageSize, min(p*pageSize+pageSize, size)). For example, with 10
        /// elements and pageSize 4, page 2 is [8,10). A page past the end throws; a negative page
        /// leaves it to subList.
        /// </summary>
        public List GetPage(int page)
        {
            int startingIndex = page * this.pageSize;
            int toIndex = java.lang.Math.min(startingIndex + this.pageSize, list.size());
            if (startingIndex > toIndex)
            {
                throw new java.lang.IndexOutOfBoundsException("Index " + page + " is out of the list range <0," + (size() - 1) + ">");
            }
            // Each call returns a fresh copy of the page, not a view of the list.
            return new ArrayList(list.subList(startingIndex, toIndex));
        }

        public override int size()
        {
            // Rounds up, so a partial last page counts. An empty list gives 0 pages. pageSize must
            // be positive, since 0 would divide by zero.
            return (int) java.lang.Math.ceil((double) list.size() / (double) pageSize);
        }

        public static PagedList Partition(List l, int pageSize)
        {
            return new PagedList(l, pageSize);
        }

        /// <returns> partitioned list </returns>
        public List GetPages()
        {
            int listSize = size();
            List l = new ArrayList();
            for (int i = 0; i < listSize; i++)
            {
                l.add(this.GetPage(i));
            }
            return l;
        }

        public override object get(int i)
        {
            return GetPage(i);
        }

    }
}
