/*
 * Reads a comma-separated text resource embedded in this assembly and turns each line into one
 * MbMusic, taking eight columns in order: game, artist, song name, song id, display name, the two
 * flags, then image URL.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Bridenex.MBoss.Service
{
    public class FileCSVReader
    {
        public static List<mboss.MbMusic> GenerateMusic(string sourceFile)
        {

            var assembly = typeof(FileCSVReader).GetTypeInfo().Assembly;

            // A missing resource yields a null stream, and the StreamReader constructor then
            // throws.
            var stream = assembly.GetManifestResourceStream("MBCommon.Service.BoMusic.txt");
            using (StreamReader reader = new StreamReader(stream))
            {

                List<mboss.MbMusic> returnValue = new List<mboss.MbMusic>();

                mboss.MbMusic currentSong;

                while (reader.Peek() != -1)
                {
                    var line = reader.ReadLine();
                    // There is no quoting, so a comma inside a field shifts every later column,
                    // fewer than eight fields makes the indexer throw, and the two flags must
                    // parse as true or false, e.g. "g,a,s,1,d,false,true,u" gives isDeleted false
                    // and isDemoMode true.
                    var values = line.Split(',');

                    currentSong = new mboss.MbMusic
                    {
                        Game = values[0],
                        ArtistName = values[1],
                        SongName = values[2],
                        SongId = values[3],
                        DisplayName = values[4],
                        isDeleted = bool.Parse(values[5]),
                        isDemoMode = bool.Parse(values[6]),
                        ImageUrl = values[7]
                    };

                    returnValue.Add(currentSong);

                }
                return returnValue;
            }
        }

    }
}
