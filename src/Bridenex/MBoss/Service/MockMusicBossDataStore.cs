  /*
   * Serves a fixed in-memory catalogue of songs as question lines for the music quiz, as an
   * implementation of IMusicBossDataStore. The constructor fills a private list of mboss.MbMusic
   * records once, and PopulateTotalQuestion copies six fields of each record into new Songline
   * objects. Because every call returns fresh Songline instances in a new list, a caller such as
   * QuestionManagementMusic can remove entries from its result without touching the catalogue or
   * the lists other callers got.
   */
  using System.Collections.Generic;
  using MbMusic = mboss.MbMusic;
  using mbossService.DataObjects;

namespace Bridenex.MBoss.Service
{

  /// <summary>
  /// All nineteen entries share one Game value and one ArtistName. QuestionManagementMusic removes
  /// one entry per question it draws, so one result from this store covers at most nineteen
  /// questions.
  /// </summary>
  public class MockMusicBossDataStore : IMusicBossDataStore
  {
    /// <summary>
    /// Built once in the constructor and only read afterwards; PopulateTotalQuestion never hands
    /// this list itself to a caller.
    /// </summary>
    readonly List<MbMusic> _dummy;

    /// <summary>
    /// isDeleted and isDemoMode are never set here, so every entry keeps false for both;
    /// PopulateTotalQuestion does not copy them anyway.
    /// </summary>
    public MockMusicBossDataStore()
    {
      // The alias at the top makes MbMusic here the mboss type rather than the
      // mbossService.DataObjects class of the same name, and Id stays null on every entry.
      _dummy = new List<MbMusic>
      {
        new MbMusic
        {
        // Several SongName values below end in a space, and PopulateTotalQuestion copies them
        // unchanged, so text comparisons against typed titles must allow for it.
        Game = "plbooba",
        ArtistName = "Booba",
        SongName = "Intro",
        SongId = "66881848",
        DisplayName = "Lunatic",
        ImageUrl = "http://e-cdn-images.deezer.com/images/cover/cd736ce0b522609e9fea51d405c6441a/120x120-000000-80-0-0.jpg"
        },
        new MbMusic
        {
        Game = "plbooba",
        ArtistName = "Booba",
        SongName = "Pas l'temps pour les regrets",
        SongId = "66881849",
        DisplayName = "Lunatic",
        ImageUrl = "http://e-cdn-images.deezer.com/images/cover/cd736ce0b522609e9fea51d405c6441a/120x120-000000-80-0-0.jpg"
        },
         new MbMusic
          {
          Game = "plbooba",
          ArtistName = "Booba",
          SongName = "Groupe sanguin",
          SongId = "66881850",
          DisplayName = "Lunatic",
          ImageUrl = "http://e-cdn-images.deezer.com/images/cover/cd736ce0b522609e9fea51d405c6441a/120x120-000000-80-0-0.jpg"
          },
         new MbMusic
          {
          Game = "plbooba",
          ArtistName = "Booba",
          SongName = "L'effort de paix",
          SongId = "66881851",
          DisplayName = "Lunatic",
          ImageUrl = "http://e-cdn-images.deezer.com/images/cover/cd736ce0b522609e9fea51d405c6441a/120x120-000000-80-0-0.jpg"
          },
        new MbMusic
        {
        Game = "plbooba",
        ArtistName = "Booba",
        SongName = "La lettre ",
        SongId = "66881852",
        DisplayName = "Lunatic",
        ImageUrl = "http://e-cdn-images.deezer.com/images/cover/cd736ce0b522609e9fea51d405c6441a/120x120-000000-80-0-0.jpg"
        },
        new MbMusic
        {
        Game = "plbooba",
        ArtistName = "Booba",
        SongName = "Si tu kiffes pas...",
        SongId = "66881853",
        DisplayName = "Lunatic",
        ImageUrl = "http://e-cdn-images.deezer.com/images/cover/cd736ce0b522609e9fea51d405c6441a/120x120-000000-80-0-0.jpg"
        },
         new MbMusic
        {
        Game = "plbooba",
        ArtistName = "Booba",
        SongName = "92 I ",
        SongId = "66881855",
        DisplayName = "Lunatic feat. Maleka Morte",
        ImageUrl = "http://e-cdn-images.deezer.com/images/cover/cd736ce0b522609e9fea51d405c6441a/120x120-000000-80-0-0.jpg"
        },
        new MbMusic
        {
        Game = "plbooba",
        ArtistName = "Booba",
        SongName = "Têtes brûlées",
        SongId = "66881854",
        DisplayName = "Lunatic",
        ImageUrl = "http://e-cdn-images.deezer.com/images/cover/cd736ce0b522609e9fea51d405c6441a/120x120-000000-80-0-0.jpg"
        },
        new MbMusic
        {
        Game = "plbooba",
        ArtistName = "Booba",
        SongName = "HLM 3",
        SongId = "66881856",
        DisplayName = "Lunatic",
        ImageUrl = "http://e-cdn-images.deezer.com/images/cover/cd736ce0b522609e9fea51d405c6441a/120x120-000000-80-0-0.jpg"
        },
         new MbMusic
        {
        Game = "plbooba",
        ArtistName = "Booba",
        SongName = "Le son qui met la pression ",
        SongId = "66881857",
        DisplayName = "Lunatic",
        ImageUrl = "https://e-cdns-images.dzcdn.net/images/cover/b84883ff11523a49080c43e67352db86/250x250-000000-80-0-0.jpg"
        },
           new MbMusic
        {
        Game = "plbooba",
        ArtistName = "Booba",
        SongName = "Avertisseurs",
        SongId = "66881858",
        DisplayName = "Lunatic",
        ImageUrl = "https://e-cdns-images.dzcdn.net/images/cover/b84883ff11523a49080c43e67352db86/250x250-000000-80-0-0.jpg"
        },
          new MbMusic
        {
        Game = "plbooba",
        ArtistName = "Booba",
        SongName = "Le silence n'est pas un oubli",
        SongId = "66881860",
        DisplayName = "Lunatic",
        ImageUrl = "https://e-cdns-images.dzcdn.net/images/cover/b84883ff11523a49080c43e67352db86/250x250-000000-80-0-0.jpg"
        },
             new MbMusic
        {
        Game = "plbooba",
        ArtistName = "Booba",
        SongName = "Mauvais oeil ",
        SongId = "66881861",
        DisplayName = "Lunatic",
        ImageUrl = "https://e-cdns-images.dzcdn.net/images/cover/b84883ff11523a49080c43e67352db86/250x250-000000-80-0-0.jpg"
        },
               new MbMusic
        {
        Game = "plbooba",
        ArtistName = "Booba",
        SongName = "Civilisé ",
        SongId = "66881862",
        DisplayName = "Lunatic",
        ImageUrl = "https://e-cdns-images.dzcdn.net/images/cover/b84883ff11523a49080c43e67352db86/250x250-000000-80-0-0.jpg"
        },
                  new MbMusic
        {
        Game = "plbooba",
        ArtistName = "Booba",
        SongName = "B.O ",
        SongId = "66881832",
        DisplayName = "Lunatic",
        ImageUrl = "https://e-cdns-images.dzcdn.net/images/cover/b84883ff11523a49080c43e67352db86/250x250-000000-80-0-0.jpg"
        },
                        new MbMusic
        {
        Game = "plbooba",
        ArtistName = "Booba",
        SongName = "Temps Mort ",
        SongId = "66881833",
        DisplayName = "Booba",
        ImageUrl = "https://e-cdns-images.dzcdn.net/images/cover/b84883ff11523a49080c43e67352db86/250x250-000000-80-0-0.jpg"
        },
                                  new MbMusic
        {
        Game = "plbooba",
        ArtistName = "Booba",
        SongName = "Indépendant",
        SongId = "66881834",
        DisplayName = "Booba",
        ImageUrl = "https://e-cdns-images.dzcdn.net/images/cover/b84883ff11523a49080c43e67352db86/250x250-000000-80-0-0.jpg"
        },
                                          new MbMusic
        {
        Game = "plbooba",
        ArtistName = "Booba",
        SongName = "Ecoute bien ",
        SongId = "66881835",
        DisplayName = "Booba",
        ImageUrl = "https://e-cdns-images.dzcdn.net/images/cover/b84883ff11523a49080c43e67352db86/250x250-000000-80-0-0.jpg"
        },
                                          new MbMusic
        {
        Game = "plbooba",
        ArtistName = "Booba",
        SongName = "Ma définition ",
        SongId = "66881836",
        DisplayName = "Booba",
        ImageUrl = "https://e-cdns-images.dzcdn.net/images/cover/b84883ff11523a49080c43e67352db86/250x250-000000-80-0-0.jpg"
        },








      };
    }

    /// <summary>
    /// Projects each catalogue entry, in catalogue order, onto a new Songline carrying Game,
    /// SongId, ImageUrl, SongName, ArtistName and DisplayName, while Id and the two flags are
    /// dropped; for example the first entry becomes a Songline with SongId 66881848.
    /// </summary>
    public List<Songline> PopulateTotalQuestion(string appName)
    {
      // A new list per call, so removing from it, as QuestionManagementMusic.SelectQuestions does,
      // leaves the catalogue and earlier results intact.
      List<Songline> values = new List<Songline>();

      foreach (var item in _dummy)
      {
        // A new object per entry rather than the catalogue item, so callers that remove Songline
        // by reference see distinct instances across calls.
        Songline currentLine = new Songline
        {
          Game = item.Game,
          SongId = item.SongId,
          ImageUrl = item.ImageUrl,
          SongName = item.SongName,
          ArtistName = item.ArtistName,
          DisplayName = item.DisplayName
        };
        values.Add(currentLine);
      }

      // Always holds nineteen lines.
      return values;
    }
  }

}
