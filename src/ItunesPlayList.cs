using System;
using System.Collections.Generic;
using System.IO;

namespace ItunesPlaylistConverter
{
   /// <summary>
   /// Reads a playlist exported from iTunes (.m3u)
   /// </summary>

   public class ItunesPlayList
   {
      // Returns the track paths of the playlist at sourcePath in the file's order, with trimText
      // cut from the front of each path that begins with it.
      public List<string> ReadItunesPlaylist(string trimText, string sourcePath)
      {
         List<string> pathlist = new List<string>();

         // iTunes may end its lines with CR alone as well as with LF or CRLF.
         string[] lines = File.ReadAllText(sourcePath).Split(new string[] { "\r\n", "\r", "\n" }, StringSplitOptions.None);

         foreach (string line in lines)
         {
            // The #EXTM3U header, the #EXTINF lines and blank lines hold no track.
            if (line.Trim().Length == 0 || line.StartsWith("#", StringComparison.Ordinal))
            {
               continue;
            }

            // An empty trim text begins every path and cuts nothing.
            if (line.StartsWith(trimText, StringComparison.Ordinal))
            {
               pathlist.Add(line.Substring(trimText.Length));
            }
            else
            {
               pathlist.Add(line);
            }
         }

         return pathlist;
      }
   }
}
