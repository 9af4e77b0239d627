using System;
using System.Windows;
using System.Windows.Controls;
using System.IO;
using System.Security.AccessControl;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.Windows.Forms;
using MahApps.Metro;
using MahApps.Metro.Controls;

using OxyPlot;
using OxyPlot.Series;
using OxyPlot.Axes;
using System.Management;

using System.Collections.Generic;


namespace FitnessWPF
{
    /// <summary>
    /// Null names sort first. Others compare by file name alone, ignoring folders, using
    /// culture-sensitive CompareTo.
    /// </summary>
    public class FileNameSorter : IComparer<MainWindow.VideoFileInfo>
    {
        public int Compare(MainWindow.VideoFileInfo x, MainWindow.VideoFileInfo y)
        {
            if (x.fileName == null && y.fileName == null)
                return 0;
            else if (x.fileName == null)
                return -1;
            else if (y.fileName == null)
                return 1;
            else
            {
                string a = x.fileName;
                string b = y.fileName;

                return Path.GetFileName(a).CompareTo(Path.GetFileName(b));
            }
        }
    }

    public class ConvertQueueSorter : IComparer<MainWindow.QueueItem>
    {
        public int Compare(MainWindow.QueueItem x, MainWindow.QueueItem y)
        {
            // Items in the same state sort by file name in descending order, because y is compared
            // to x.
            if (x.state == y.state)
            {
                return Path.GetFileName(y.path).CompareTo(Path.GetFileName(x.path));
            }
            else if (x.state == 0 && y.state == 0)
                return 0;
            else if (x.state == 0)
                return -1;
            else if (y.state == 0)
                return 1;
            else
            {
                int a = x.state; 
                int b = y.state;

                return a.CompareTo(b);
            }
            
        }
    }

    public class ConvertQueueSorter2 : IComparer<MainWindow.QueueItem>
    {
        public int Compare(MainWindow.QueueItem x, MainWindow.QueueItem y)
        {
            // Index 0 always sorts first, so a negative index would land after 0 rather than
            // before it.
            if (x.itemIndex == 0 && y.itemIndex == 0)
                return 0;
            else if (x.itemIndex == 0)
                return -1;
            else if (y.itemIndex == 0)
                return 1;
            else
            {
                int a = x.itemIndex;
                int b = y.itemIndex;

                return a.CompareTo(b);
            }

        }
    }
    
    
    
}
