/*
 * Sorts a NodeGroup's parallel lists in place by creation time, oldest first, using a recursive
 * quicksort. MainWindow.Synchronize uses it to order output files before copying them. SortCore
 * splits a range with Partition and then recurses on each side of the pivot. Swap keeps the lists
 * aligned by moving the entries at one index together.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms ;
using System.Windows;
namespace FitnessWPF
{
    class GroupClass{
        public GroupClass()
        {

        }
        /// <summary>
        /// start is the first index and len is the exclusive end, so the whole list is (0, Count).
        /// The pivot left at CriticalPos is already in its final place, and both recursive calls
        /// skip it.
        /// </summary>
        public void SortCore(ref NodeGroup src, int start, int len)
        {   
            if (start < len)
            {
                int CriticalPos = Partition(ref src, start, len);
                SortCore(ref src, start, CriticalPos);
                SortCore(ref src, CriticalPos + 1, len);
            }
        }
        private int Partition(ref NodeGroup src, int start, int len)
        {
            // if len < start.. error
            if (start >= len)
            {
                return start;    
            }
            int sIndex = start;
            int left, right;
            // The range's first element is the pivot, and right marks the last index known to be
            // earlier than it. Example: times 3, 1, 2 with start 0 and len 3 move both later
            // entries left of the pivot, so right ends at 2, the final swap gives 2, 1, 3, and 2
            // is returned.
            DateTime element = src.createTime[sIndex];

            right = sIndex;
            for (left = sIndex + 1; left < len; left++)
            {
                if (Compare(src.createTime[left], element))
                {
                    right++;
                    Swap(src, right, left);
                }
            }

            // index 0 and right is the pivot element.
            // because that element eventually should moved in the middle
            // so here is the swap
            Swap(src, sIndex, right);
            return right;
        }
        /// <summary>
        /// Only title, filePath and createTime move, so those three lists need an entry at every
        /// index in the range; node and duration keep their order.
        /// </summary>
        private void Swap(NodeGroup array, int a1, int a2)
        {
            string tmpTitle = array.title[a1];
            string tmpFilePath = array.filePath[a1];
            DateTime tmpCreateTime = array.createTime[a1];

            array.title[a1] = array.title[a2];
            array.filePath[a1] = array.filePath[a2];
            array.createTime[a1] = array.createTime[a2];

            array.title[a2] = tmpTitle;
            array.filePath[a2] = tmpFilePath;
            array.createTime[a2] = tmpCreateTime;
        }
        // 從小排到大
        private bool Compare(DateTime time1, DateTime time2)
        {
            // The comparison is strict less-than, so entries equal to the pivot stay on its right
            // and equal times end up in no fixed order.
            if (time1 < time2)
            {
                return true;               
            }
            else
            {
                return false;
            }
        }
        public struct Group
        {
            public List<string> title;
            public List<string> filePath;
            public List<DateTime> createTime;
            public List<int> duration;

        }
        public struct NodeGroup
        {
            public List<TreeNode> node;
            public List<string> title;
            public List<string> filePath;
            public List<DateTime> createTime;
            public List<int> duration;

        }

    }
}
