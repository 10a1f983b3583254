/*
 * Tests for ItunesPlayList.ReadItunesPlaylist. Each test builds playlist text, writes it to a temp
 * file through Read, and compares the list that comes back. The cases check that header and EXTINF
 * lines are dropped, order is kept, the trim text is cut, CR-only line ends work, paths without
 * the trim text stay whole, and a missing file throws.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace ItunesPlaylistConverter.Tests
{
   public class ItunesPlayListTests
   {
      private const string MediaFolder = @"C:\Users\me\Music\iTunes\iTunes Media\";

      // Writes the playlist text to a temp file and reads it as btnConvert_Click does.
      private static List<string> Read(string trimText, string playlistText)
      {
         // GetTempFileName creates the file, so the finally block deletes it even when the read
         // throws.
         string path = Path.GetTempFileName();
         try
         {
            File.WriteAllText(path, playlistText);
            return new ItunesPlayList().ReadItunesPlaylist(trimText, path);
         }
         finally
         {
            File.Delete(path);
         }
      }

      [Fact]
      public void ReadsTrackPathsInOrderWithTrimTextCut()
      {
         string playlist = "#EXTM3U\r\n"
            + "#EXTINF:215,One - A\r\n" + MediaFolder + @"Music\A\One.mp3" + "\r\n"
            + "#EXTINF:180,Two - B\r\n" + MediaFolder + @"Music\B\Two.m4a" + "\r\n"
            + "#EXTINF:240,Three - C\r\n" + MediaFolder + @"Music\C\Three.mp3" + "\r\n";

         Assert.Equal(new[] { @"Music\A\One.mp3", @"Music\B\Two.m4a", @"Music\C\Three.mp3" }, Read(MediaFolder, playlist));
      }

      [Fact]
      public void CarriageReturnAloneEndsALine()
      {
         // The empty line between the two CRs counts as blank and is skipped, so only two paths
         // come back.
         Assert.Equal(new[] { @"A\One.mp3", @"B\Two.m4a" }, Read("", "#EXTM3U\r#EXTINF:1,One\rA\\One.mp3\r\rB\\Two.m4a\r"));
      }

      [Fact]
      public void PathsStayWholeWithoutAMatchingTrimText()
      {
         string playlist = "#EXTM3U\n" + MediaFolder + "One.mp3\n" + @"D:\Other\Two.mp3" + "\n";

         Assert.Equal(new[] { "One.mp3", @"D:\Other\Two.mp3" }, Read(MediaFolder, playlist));
         Assert.Equal(new[] { MediaFolder + "One.mp3", @"D:\Other\Two.mp3" }, Read("", playlist));
      }

      [Fact]
      public void MissingSourceFileThrows()
      {
         // A fresh GUID name gives a path that does not exist yet.
         string missing = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".m3u");

         Assert.Throws<FileNotFoundException>(() => new ItunesPlayList().ReadItunesPlaylist("", missing));
      }
   }
}
