using System;
using System.Collections.Generic;
using System.IO;
using AMVReader;
using FitnessWPF;
using Xunit;

public class AMVHeaderReaderTests
{
    static AMVHeaderReader.amvheader ReadHeader(byte[] content)
    {
        string path = Path.GetTempFileName();
        try
        {
            File.WriteAllBytes(path, content);
            // GetDuration returns the whole header, not just the running time.
            return new AMVHeaderReader(path).GetDuration();
        }
        finally
        {
            File.Delete(path);
        }
    }

    [Fact]
    public void ReadsFrameSizeAndRunningTime()
    {
        byte[] file = new byte[600];
        // The fields below are placed relative to the "amvh" tag: width at +40, height at +44,
        // time bytes from +60.
        int at = 24;
        new byte[] { (byte)'a', (byte)'m', (byte)'v', (byte)'h' }.CopyTo(file, at);
        BitConverter.GetBytes(160).CopyTo(file, at + 40);
        BitConverter.GetBytes(128).CopyTo(file, at + 44);
        // Second and minute are single bytes. The hour is a 16-bit value, so 300 hours is
        // representable.
        file[at + 60] = 7;
        file[at + 61] = 42;
        BitConverter.GetBytes((ushort)300).CopyTo(file, at + 62);

        AMVHeaderReader.amvheader header = ReadHeader(file);

        Assert.Equal(160, header.width);
        Assert.Equal(128, header.height);
        Assert.Equal(7, header.second);
        Assert.Equal(42, header.minute);
        Assert.Equal(300, header.hour);
    }

    [Fact]
    public void AFileWithoutAnAmvhBlockGivesZeros()
    {
        // A file with no "amvh" tag, shorter than any header, yields all zeros rather than an
        // exception.
        AMVHeaderReader.amvheader header = ReadHeader(new byte[] { (byte)'R', (byte)'I', (byte)'F', (byte)'F', 1, 2, 3 });

        Assert.Equal(0, header.width + header.height + header.second + header.minute + header.hour);
    }
}

public class GroupClassTests
{
    [Fact]
    public void SortCoreOrdersByCreationTimeKeepingEachEntryTogether()
    {
        DateTime day = new DateTime(2024, 1, 1);
        int[] hours = { 5, 1, 4, 1, 3, 0 };
        GroupClass.NodeGroup group = new GroupClass.NodeGroup { title = new List<string>(), filePath = new List<string>(), createTime = new List<DateTime>() };
        foreach (int hour in hours)
        {
            group.title.Add("t" + hour);
            group.filePath.Add("p" + hour);
            group.createTime.Add(day.AddHours(hour));
        }

        // Sorts the whole list. The three lists must move together, and the equal 01:00 times must
        // both be kept.
        new GroupClass().SortCore(ref group, 0, hours.Length);

        Assert.Equal(new[] { 0, 1, 1, 3, 4, 5 }, group.createTime.ConvertAll(t => t.Hour));
        Assert.Equal(new[] { "t0", "t1", "t1", "t3", "t4", "t5" }, group.title);
        Assert.Equal(new[] { "p0", "p1", "p1", "p3", "p4", "p5" }, group.filePath);
    }
}

public class ConverterTests
{
    [Fact]
    public void StuffTransforminfoFillsTheJob()
    {
        MovieInfo mi = new MovieInfo();

        // The constructor argument ends up in ti.dlg.
        bool filled = new Converter(77).StuffTransforminfo(@"C:\in\clip.mp4", 160, 128, true, 5, 65, @"C:\out", 1, 0, ref mi);

        Assert.True(filled);
        Assert.Equal(@"C:\in\clip.mp4", mi.filename);
        Assert.Equal(@"C:\in\clip.mp4", mi.ti.vfile);
        Assert.Equal(@"C:\out", mi.ti.objpath);
        Assert.Equal(160, mi.ti.vwidth);
        Assert.Equal(128, mi.ti.vheight);
        Assert.True(mi.ti.enablecut);
        Assert.Equal(5u, mi.ti.stime);
        Assert.Equal(65u, mi.ti.etime);
        Assert.Equal(1, mi.ti.imagequality);
        Assert.Equal(0, mi.ti.desttype);
        Assert.Equal((nint)77, mi.ti.dlg);
        // Neither vbps nor overwrite is among the arguments; the call sets them itself.
        Assert.Equal(30, mi.ti.vbps);
        Assert.True(mi.ti.overwrite);
    }
}
