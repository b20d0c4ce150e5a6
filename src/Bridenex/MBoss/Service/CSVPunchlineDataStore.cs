/*
 * Reads the embedded textData.txt resource line by line and splits each line on '|' into an MbText
 * record of game, artist, song, sentence id, sentence text and display name. It then copies these
 * fields into the Textline list it returns. Parsing finishes for the whole file before any
 * Textline is created, so one bad line leaves the result empty. Exceptions are reported to App
 * Center Crashes with the app name and are not rethrown.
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
    public class CSVPunchlineDataStore : IPunchLineDataSource
    {
        public List<Textline> PopulateTotalQuestion(string appName)
        {
            List<Textline> lstTextLine = new List<Textline>();
            try
            {
                var assembly = typeof(CSVPunchlineDataStore).GetTypeInfo().Assembly;
                string resourceNameConfig = "Bridenex.MBoss.File.textData.txt";
                // A missing resource makes GetManifestResourceStream return null, which the
                // StreamReader constructor rejects with ArgumentNullException. That is handled by
                // the general catch below, not the FileNotFoundException one.
                using (StreamReader reader = new StreamReader(assembly.GetManifestResourceStream(resourceNameConfig)))
                {
                    MbText mbtext;
                    List<MbText> lstMbText = new List<MbText>();
                    while (reader.Peek() != -1)
                    {
                        // Splitting on '|' lets sentence text contain commas. Each line needs at
                        // least six fields, and extra fields are ignored. A shorter line, such as
                        // a trailing blank line, throws IndexOutOfRangeException.
                        var ligne = reader.ReadLine().Split('|');

                        mbtext = new MbText
                        {
                            Game = ligne[0],
                            ArtistName = ligne[1],
                            SongName = ligne[2],
                            SentenceId = ligne[3],
                            SentenceText = ligne[4],
                            DisplayName = ligne[5]
                        };
                        lstMbText.Add(mbtext);
                    }

                    foreach (var mbText in lstMbText)
                    {
                        Textline textline = new Textline
                        {
                            Game = mbText.Game,
                            SentenceId = mbText.SentenceId,
                            SentenceText = mbText.SentenceText,
                            SongName = mbText.SongName,
                            ArtistName = mbText.ArtistName,
                            DisplayName = mbText.DisplayName
                        };
                        lstTextLine.Add(textline);
                    }
                }
            }
            catch (FileNotFoundException exFile)
            {
                var properties = new Dictionary<string, string>
                {
                  { "CSVPunchlineDataStore", AppConstant.appName + ": Error While loading file textData.txt"}
                };
                Crashes.TrackError(exFile, properties);
            }
            catch (Exception ex)
            {
                var properties = new Dictionary<string, string>
                {
                  { "CSVPunchlineDataStore", AppConstant.appName + ": Error While loading file textData.txt"}
                };
                Crashes.TrackError(ex, properties);
            }

            return lstTextLine;
        }
    }
}
