/*
 * Reads the embedded musicData.txt resource line by line and splits each line on commas into an
 * MbMusic record. It then copies the display fields of every record into the Songline list it
 * returns. The whole file is parsed before any Songline is built, so a failure on any line leaves
 * the result empty. Errors are not rethrown: they are reported to App Center Crashes, tagged with
 * the app name, and the caller gets an empty list.
 */
using Microsoft.AppCenter.Crashes;
using mbossService.DataObjects;
using Bridenex.MBoss.Business;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Xamarin.Forms;

namespace Bridenex.MBoss.Service
{
    public class CSVMusicBossDataStore : IMusicBossDataStore
    {
        public List<Songline> PopulateTotalQuestion(string appName)
        {
            List<Songline> totalQuestion = new List<Songline>();

            try
            {
                var assembly = typeof(CSVMusicBossDataStore).GetTypeInfo().Assembly;
                string resourceNameConfig = "Bridenex.MBoss.File.musicData.txt";
                // If the resource is missing, GetManifestResourceStream returns null and the
                // StreamReader constructor throws ArgumentNullException. That exception goes to
                // the general catch, not the FileNotFoundException one.
                using (StreamReader reader = new StreamReader(assembly.GetManifestResourceStream(resourceNameConfig)))
                {
                    MbMusic mbmusic;
                    List<MbMusic> lstMbMusic = new List<MbMusic>();
                    while (reader.Peek() != -1)
                    {
                        // Each line needs at least nine comma-separated fields, and field 7 is not
                        // read. A shorter line throws IndexOutOfRangeException, and a comma inside
                        // a value shifts every later field.
                        var ligne = reader.ReadLine().Split(',');
                        // Boolean.Parse accepts only "true" or "false" in any letter case, so any
                        // other text in field 5 or 6 throws FormatException.
                        mbmusic = new MbMusic
                        {
                            Game = ligne[0],
                            ArtistName = ligne[1],
                            SongName = ligne[2],
                            SongId = ligne[3],
                            DisplayName = ligne[4],
                            isDeleted = Boolean.Parse(ligne[5]),
                            isDemoMode = Boolean.Parse(ligne[6]),
                            ImageUrl = ligne[8]
                        };
                        lstMbMusic.Add(mbmusic);
                    }

                    foreach (var mbMusic in lstMbMusic)
                    {
                        Songline songline = new Songline()
                        {
                            Game = mbMusic.Game,
                            SongId = mbMusic.SongId,
                            ImageUrl = mbMusic.ImageUrl,
                            SongName = mbMusic.SongName,
                            ArtistName = mbMusic.ArtistName,
                            DisplayName = mbMusic.DisplayName
                        };
                        totalQuestion.Add(songline);
                    }
                }
            }
            catch (FileNotFoundException exFile)
            {
                var properties = new Dictionary<string, string>
                {
                  { "CSVMusicBossDataStore", AppConstant.appName + ": Error While loading file musicData.txt"}
                };
                Crashes.TrackError(exFile, properties);
            }
            catch (Exception ex)
            {
                var properties = new Dictionary<string, string>
                {
                  { "CSVMusicBossDataStore", AppConstant.appName + ": Error While loading file musicData.txt"}
                };
                Crashes.TrackError(ex, properties);
            }

            return totalQuestion;
        }
    }
}
