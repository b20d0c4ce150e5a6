using System;
using System.Collections.Generic;

namespace Bridenex.MBoss.Views
{
    /// <summary>
    /// One of the author's other apps, as OtherPage lists it.
    /// </summary>
    public class MyAppContentXamExtended
    {
        public string AppName { get; set; }
        public string Description { get; set; }
        public string ImageData { get; set; }
        public string AppUrl { get; set; }
    }

    /// <summary>
    /// Builds the list of the author's other apps from their descriptions; each links to a store
    /// search for its name.
    /// </summary>
    public class MyAppContentXamProcess
    {
        public List<MyAppContentXamExtended> RealAppList { get; }

        public MyAppContentXamProcess(string mbAfro, string mbPop, string mbRapFr, string mbRapUs, string mbRB, string mbVariet, string plBooba, string plMJJ)
        {
            RealAppList = new List<MyAppContentXamExtended>
            {
                NewApp("MB Afro", mbAfro, "mbafro.png"),
                NewApp("MB Pop", mbPop, "mbpop.png"),
                NewApp("MB Rap FR", mbRapFr, "mbrapfr.png"),
                NewApp("MB Rap US", mbRapUs, "mbrapus.png"),
                NewApp("MB RnB", mbRB, "mbrb.png"),
                NewApp("MB Variety", mbVariet, "mbvariet.png"),
                NewApp("PL Booba", plBooba, "plbooba.png"),
                NewApp("PL MJJ", plMJJ, "plmjj.png"),
            };
        }

        private static MyAppContentXamExtended NewApp(string name, string description, string image)
        {
            return new MyAppContentXamExtended
            {
                AppName = name,
                Description = description,
                ImageData = image,
                AppUrl = "https://play.google.com/store/search?c=apps&q=" + Uri.EscapeDataString(name)
            };
        }
    }
}
