/*
 * Serves lyric lines for the game from a hard-coded list held in memory instead of from any
 * outside source. The constructor builds every MbText entry once into _dummy, and
 * PopulateTotalQuestion later walks that list in stored order, copying six fields of each entry
 * into a new Textline. The stored MbText objects therefore never leave the class, and the store
 * keeps no other state. No call order is needed beyond construction, and calls do not affect one
 * another. QuestionDisplayManagement.TextQuestions accepts any IPunchLineDataSource and passes it
 * on to QuestionManagementText, so an instance of this class can be handed in there.
 */
using System.Collections.Generic;
using mbossService.DataObjects;

namespace Bridenex.MBoss.Service
{
    /// <summary>
    /// In-memory IPunchLineDataSource that serves a fixed set of sample lyric lines. The set is
    /// built once in the constructor and is never changed afterwards, so every call returns the
    /// same content in the same order.
    /// </summary>
    public class MockPunchLineDataStore : IPunchLineDataSource
    {
        /// <summary>
        /// Filled only by the constructor and only read afterwards. PopulateTotalQuestion copies
        /// from it and never hands it out directly.
        /// </summary>
        readonly List<MbText> _dummy;
        /// <summary>
        /// Builds the whole list eagerly, so each new instance allocates every entry again and
        /// instances never share a list. Entries for one SongName sit next to each other, but
        /// SentenceId is not in numeric order. For example, b2o-00087 and b2o-00300 follow
        /// b2o-00007, and b2o-00028 sits between b2o-00045 and b2o-00046, so anything that needs id
        /// order must sort by id itself. Some texts nearly repeat under different ids, such as
        /// b2o-00013 and b2o-00014, or b2o-00029 and b2o-00028. DisplayName values also differ only
        /// by a trailing space in places, so exact-string grouping would treat those as separate
        /// names.
        /// </summary>
        public MockPunchLineDataStore()
        {

            // The order of the entries here is the order callers receive them. Entries are plain
            // MbText initialisers, so any property left out keeps its default value.
            _dummy = new List<MbText>
            {
                new MbText
                {
                    // Every sample entry uses this same Game value and the same ArtistName.
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Homme de l'ombre",
                    SentenceId="b2o-00001",
                    SentenceText="On m'a détruit déporté de Gorée pendant que les truies font des portées de porcs.",
                    DisplayName="Lunatic"
                },
                new MbText
                {
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Homme de l'ombre",
                    SentenceId="b2o-00002",
                    SentenceText="Chouf le monde est flingué, je m'en bats la race car...je sais ça va sauter jusqu'en Alaska.",
                    DisplayName="Lunatic"
                },
                new MbText
                {

                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Les vrais savent b2o",
                    SentenceId="b2o-00003",
                    SentenceText="Merci aux pieux, leurs prophéties, aux gens biens ou moins biens dans le mauvais il y'a du bon aussi.",
                    DisplayName="Lunatic"
                },
                new MbText
                {
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Les vrais savent b2o",
                    SentenceId="b2o-00004",
                    SentenceText="Mate ce que mes frères font, veulent pas de cette vie-là.J'aimerais revaloriser les miens comme le franc CFA.",
                    DisplayName="Lunatic"
                },
                new MbText
                {
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Les vrais savent b2o",
                    SentenceId="b2o-00005",
                    SentenceText="J'incite personne, (...) Je suis ici de passage, je dis ce que j'ai en tête même si c'est grave",
                    DisplayName="Lunatic"
                },
                new MbText
                {
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Les vrais savent b2o",
                    SentenceId="b2o-00006",
                    SentenceText="Dis - toi bien fiston qu'ils nous ont mis en chien mais ils ne savent pas ce qu'ils font les pauvres, quand ça va péter mort à celui qui les sauve leur dernière vision sera un gun et un chauve",
                    DisplayName="Lunatic"
                },
                new MbText
                {

                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Banlieue",
                    SentenceId="b2o-00007",
                    SentenceText="Afrika Bambataa me cherche pour homicide",
                    DisplayName="RimK ft Booba"
                },
                new MbText
                {
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Banlieue",
                    SentenceId="b2o-00087",
                    SentenceText="Il est toujours minuit à ma montre et mes lyrics puent le tiers monde, kho c'est B2O ne représente pas ceux qui plaisantent",
                    DisplayName="RimK ft Booba"
                },
                new MbText
                {
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Banlieue",
                    SentenceId="b2o-00300",
                    SentenceText="La banlieue c'est dangeureux, t' as raison de te chier dessus",
                    DisplayName="RimK ft Booba"
                },   new MbText
                {
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Cru(C'est nous la rue)",
                    SentenceId="b2o-00301",
                    SentenceText="La banlieue c'est dangereux, t'as raison d'te chier d'ssus La police n'y peut rien, le rap part en cette-su",
                    DisplayName="Rohff feat Booba, Rimk"
                },
                 new MbText
                {
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Cru(C'est nous la rue)",
                    SentenceId="b2o-00013",
                    SentenceText="J'attire la foudre, je ne fais pas trop de concerts en plein air.",
                    DisplayName="Rohff feat Booba, Rimk"
                },
                 new MbText
                {
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Tout ce qu'On connait",
                    SentenceId="b2o-00012",
                    SentenceText="Les gens parlent d'amour..Moi je te parle de ce que j'connais.",
                    DisplayName="Booba ft Nessbeal"
                },
                 new MbText
                {
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Tout ce qu'On connait",
                    SentenceId="b2o-00014",
                    SentenceText="J'attire la foudre, j'fais pas trop de concerts en plein air.",
                    DisplayName="Booba ft Nessbeal"
                },
                 new MbText
                {
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Tout ce qu'On connait",
                    SentenceId="b2o-00016",
                    SentenceText="Ce qui ne tue pas rend plus fort ou handicapé.",
                    DisplayName="Booba ft Nessbeal"
                },
                 new MbText
                {
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Locked Up",
                    SentenceId="b2o-00017",
                    SentenceText="Tout le monde y est allergique(la prison), certains craquent, tremblent, certains se coupent les veines, certains se pendent pour être à l'air libre.",
                    DisplayName="Booba ft Akon"
                },
                 new MbText
                {
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Locked Up",
                    SentenceId="b2o-00019",
                    SentenceText="Premier samedi du mois ton A.D.N.dans un Kleenex .",
                    DisplayName="Booba ft Akon"
                },
                 new MbText
                {
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Locked Up",
                    SentenceId="b2o-00237",
                    SentenceText="Le crime paie jusqu'à la perquise",
                    DisplayName="Booba ft Akon"
                },
                 new MbText
                {
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="B.O. (Banlieue Ouest)",
                    SentenceId="b2o-00238",
                    SentenceText="Les colons nous l'ont mise profond, à l'envers on va leur faire mate un peu ce que les khos font",
                    DisplayName="Booba"
                },
                 new MbText
                {
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="swiss franc",
                    SentenceId="b2o-00302",
                    SentenceText="Ça y est pas du tout, chaîne énorme, mal au cou, Morray on va te prendre à poil, BANG ! #LaureManaudou..",
                    DisplayName="Ryan Leslie ft Booba"
                },
                 new MbText
                {
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Die Art, Wie Wir Leben",
                    SentenceId="b2o-00303",
                    SentenceText="Ils veulent tremper nos plumes dans le formol, refusent nos textes. On persévère : pour nous quand c'est rouge, c'est vert.. Dénigré, immigré de pères et mères",
                    DisplayName="Bushido ft Booba"
                },
                 new MbText
                {
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Die Art, Wie Wir Leben",
                    SentenceId="b2o-00239",
                    SentenceText="Manie la langue de Voltaire, je suis connu communautaire",
                    DisplayName="Bushido ft Booba"
                },
                 new MbText
                {
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Die Art, Wie Wir Leben",
                    SentenceId="b2o-00240",
                    SentenceText="''L'Union fait la Force'' dit le drapeau haïtien.",
                    DisplayName="Bushido ft Booba "
                },
                 new MbText
                {
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Money on my mind(Remix)",
                    SentenceId="b2o-00241",
                    SentenceText="On ne pourra pas s’entendre, comme entre sunnites et salafistes",
                    DisplayName="Lil Wayne ft Booba"
                },
                 new MbText
                {
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Money on my mind(Remix)",
                    SentenceId="b2o-00242",
                    SentenceText="Rien à foutre passe moi les menottes, j’suis MC(scie) à métaux !Depuis la nuit des temps c’est très très dur d’être un négro !",
                    DisplayName="Lil Wayne ft Booba"
                },
                new MbText {
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Intro(Mauvais oeil)",
                    SentenceId="b2o-00021",
                    SentenceText="Il y a bien longtemps, on était roi, aujourd'hui c'est niqué mais on va pas leur servir de proie.",
                    DisplayName="Lunatic"
                },
                new MbText {
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Intro(Mauvais oeil)",
                    SentenceId="b2o-00022",
                    SentenceText="Les derniers seront les premiers.",
                    DisplayName="Lunatic"
                },
                new MbText {
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Pas le temps pour les regrets",
                    SentenceId="b2o-00023",
                    SentenceText="Pas le temps pour les regrets, les erreurs n'appartiennent qu'à nous-mêmes né pour amener ma part de progrès.",
                    DisplayName="Lunatic"
                },
                new MbText {
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Groupe sanguin",
                    SentenceId="b2o-00024",
                    SentenceText="La vie c’est dur, ça fait mal dès que ça commence... C'est pour ça qu’on pleure tous à la naissance.", 
                    DisplayName="Lunatic"
                },
                new MbText {
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="L'effort de paix",
                    SentenceId="b2o-00025",
                    SentenceText="Atmosphère de guerre du hall à la gare, et vice-versa, Je ne m'étonne pas de voir nos fils faire ça.",
                    DisplayName="Lunatic"
                },
                new MbText {
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="La lettre",
                    SentenceId="b2o-00026",
                    SentenceText="Moi je veux devenir ce que j’aurais dû être.",
                    DisplayName="Lunatic"
                },
                new MbText {
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Si tu kiffes pas",
                    SentenceId="b2o-00027",
                    SentenceText="Si tu kiffes pas renoi t'écoutes pas et puis c'est tout.",
                    DisplayName="Lunatic"
                },
                new MbText { 
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Tête brulés",
                    SentenceId="b2o-00029",
                    SentenceText="Ici y'a rien de tendre, rien à comprendre.",
                    DisplayName="Lunatic"
                },
                new MbText { 
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="92I",
                    SentenceId="b2o-00030",
                    SentenceText="Violent comme naître à notre époque.",
                    DisplayName="Lunatic"
                },
                 new MbText { 
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="HLM3",
                    SentenceId="b2o-00031",
                    SentenceText="J'aime la grande vie..C'est la merde, mais je l'aime car c'est la mienne,il n'y a pas de bonheur sans problèmes.",
                    DisplayName="Lunatic"
                },
                new MbText { 
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="HLM3",
                    SentenceId="b2o-00032",
                    SentenceText="je suis le bitume avec une plume.",
                    DisplayName="Lunatic"
                },
                new MbText { 
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="HLM3",
                    SentenceId="b2o-00033",
                    SentenceText="Ils veulent diviser mon peuple en deux.",
                    DisplayName="Lunatic"
                },
                new MbText { 
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Avertisseurs",
                    SentenceId="b2o-00034",
                    SentenceText="Je suis pas né dans l'ghetto, Je suis né à l'hosto loin des stups et des idées stupides",
                    DisplayName="Lunatic"
                },
                new MbText { 
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Avertisseurs",
                    SentenceId="b2o-00035",
                    SentenceText="On coule, mais il n'y a pas de bouées pour les babouins. C'est la crise, la lésion, la légion, dans ma région.",
                    DisplayName="Lunatic"
                },
                new MbText { 
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Avertisseurs",
                    SentenceId="b2o-00036",
                    SentenceText="J'avoue sur les prières j'étais radin faut que je me rattrape ou que je défonce les portes du Paradis.",
                    DisplayName="Lunatic"
                },
                new MbText { 
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Le silence n'est pas un oubli",
                    SentenceId="b2o-00037",
                    SentenceText="Tu veux que je te dise franchement, J’ai un ange à chaque épaule mais celui de gauche parle trop fort.. Ecouter le droit c’est ce que je suis censé faire.",
                    DisplayName="Lunatic"
                },
                new MbText { 
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Le silence n'est pas un oubli",
                    SentenceId="b2o-00038",
                    SentenceText="Rien que du mauvais, s’ils savaient ce que j’avais s’ils pouvaient me dire quelle maladie j’ai. C’est dans mes gênes ou quoi ? Tu crois qu’ils cherchent, tu rêves ou quoi !",
                    DisplayName="Lunatic"
                },
                new MbText { 
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Le silence n'est pas un oubli",
                    SentenceId="b2o-00039",
                    SentenceText="Je perds mon temps, jusqu’à ce que je perde mon teint.",
                    DisplayName="Lunatic"
                },
                new MbText { 
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Le silence n'est pas un oubli",
                    SentenceId="b2o-00040",
                    SentenceText="Je perds mon temps, sans métier, tête baissée à regarder mes pieds A rêver que je pèse et à regretter.",
                    DisplayName="Lunatic"
                },
                 new MbText { 
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Le silence n'est pas un oubli",
                    SentenceId="b2o-00041",
                    SentenceText="Je nique mon temps dans le vice, je veux pas finir dans le feu Mais j’ai du mal, c’est ce que je t’explique dans le disque.",
                    DisplayName="Lunatic"
                },
                 new MbText { 
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Le silence n'est pas un oubli",
                    SentenceId="b2o-00042",
                    SentenceText="Le monde fait flipper, mec tu sais plus rien ne m’atteint et plus je connais les hommes plus j’aime mon chien.",
                    DisplayName="Lunatic"
                },
                 new MbText { 
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Mauvais Oeil",
                    SentenceId="b2o-00043",
                    SentenceText="Je repense à mon clan destin de vie, le déclin, je pense qu'à gruger. Nique la justice, y'a que Dieu qui peut me juger.",
                    DisplayName="Lunatic"
                },
                 new MbText { 
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Mauvais Oeil",
                    SentenceId="b2o-00044",
                    SentenceText="J'ai les joues pleines de textes ils sont souvent tristes	",
                    DisplayName="Lunatic"
                },
                 new MbText { 
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Civilisé",
                    SentenceId="b2o-00045",
                    SentenceText="On veut te baiser dès que tu montes et je me demande si c'est truqué comme la Coupe du Monde donc j'emmerde tout le monde.",
                    DisplayName="Lunatic"
                },
                 new MbText { 
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Civilisé",
                    SentenceId="b2o-00028",
                    SentenceText="Ici y’a rien de tendre, rien à comprendre",
                    DisplayName="Lunatic"
                },
                 new MbText { 
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Civilisé",
                    SentenceId="b2o-00046",
                    SentenceText="Chaque fois ça pète je reconstruis.",
                    DisplayName="Lunatic"
                },
                 new MbText { 
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Civilisé",
                    SentenceId="b2o-00047",
                    SentenceText="Je voulais être seul mais trop tard j'étais déjà né.",
                    DisplayName="Lunatic"
                },
                 new MbText { 
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Temps Mort",
                    SentenceId="b2o-00048",
                    SentenceText="Une putain d’époque mon pote, ici il faut des putains de dorseaux, un putain de morceau et tous les blocs ont leurs Glocks.",
                    DisplayName="Booba"
                },
                 new MbText { 
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Indépendants",
                    SentenceId="b2o-00049",
                    SentenceText="il y a la vie, ses bons côtés, moi je suis sur l'autre berge, boy je suis en écoute à la Fnac et chez les RG.",
                    DisplayName="Booba "
                },
                 new MbText { 
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Indépendants",
                    SentenceId="b2o-00050",
                    SentenceText="Pour eux si t'es black, d'une cité ou d'une baraque, t'iras pas loin c'est 'vends du crack ou tir à 3points'.",
                    DisplayName="Booba "
                },
                 new MbText { 
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Indépendants",
                    SentenceId="b2o-00051",
                    SentenceText="J'ai cru réussir, on m'a dit que mon sous - marin venait de Russie qu'ici y avait du R'n'B de rue.",
                    DisplayName="Booba "
                },
                 new MbText { 
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Ecoute bien",
                    SentenceId="b2o-00052",
                    SentenceText="Si on est riches ? Ouais !Puisque nos terres sont pétrole et rubis tu sais qui je suis.",
                    DisplayName="Booba"
                },
                 new MbText { 
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Ecoute bien",
                    SentenceId="b2o-00053",
                    SentenceText="Et je dois sortir vainqueur d'une défaite",
                    DisplayName="Booba "
                },
                 new MbText { 
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Ecoute bien",
                    SentenceId="b2o-00054",
                    SentenceText="Crois - en mon expérience, issu d'un peuple averti, c'est B2O j'ai 423 ans.",
                    DisplayName="Booba "
                },
                 new MbText { 
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Ecoute bien",
                    SentenceId="b2o-00055",
                    SentenceText="Casquette baissée dans mon auto, parce qu'ils contrôlent, accusent à tort mon logo, les joueurs de polo, les alligators.",
                    DisplayName="Booba "
                },
                 new MbText { 
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Ma Définition",
                    SentenceId="b2o-00056",
                    SentenceText="Mon peuple anéanti, temporaire seulement jusqu’à la rébellion De l’Afrique et des Antilles.",
                    DisplayName="Booba"
                },
                 new MbText { 
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Ma Définition",
                    SentenceId="b2o-00057",
                    SentenceText="C’est pousser comme une ortie parmi les roses Et ils sont trop alors j’appelle mes khos les ronces",
                    DisplayName="Booba"
                },
                 new MbText { 
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Ma Définition",
                    SentenceId="b2o-00058",
                    SentenceText="J’voulais savoir pourquoi l’Afrique vit malement Du C.P.à la seconde ils me parlent de la Joconde et des Allemands.",
                    DisplayName="Booba"
                },
                 new MbText { 
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Ma Définition",
                    SentenceId="b2o-00059",
                    SentenceText="J’suis pas le bienvenu, mais j’suis là. Reprends ce qu’on m’a enlevé, j’suis venu manger et chier là",
                    DisplayName="Booba"
                },
                    new MbText { 
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Jusqu'ici Tout Va Bien",
                    SentenceId="b2o-00060",
                    SentenceText="Je bosse pour mon peuple comme Hi-Fi",
                    DisplayName="Booba "
                },
                    new MbText { 
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Jusqu'ici Tout Va Bien",
                    SentenceId="b2o-00061",
                    SentenceText="Degré de parano rare comme un noir qui joue du piano.",
                    DisplayName="Booba "
                },
                    new MbText { 
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Jusqu'ici Tout Va Bien",
                    SentenceId="b2o-00062",
                    SentenceText="T’inquiète, bientôt on se barre aux States ou en Tunisie ou autre part dès qu’y aura de la thune ici.",
                    DisplayName="Booba "
                },
                    new MbText { 
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Repose En Paix",
                    SentenceId="b2o-00063",
                    SentenceText="Je dois marquer mon territoire on veut m'empêcher de pisser.",
                    DisplayName="Booba "
                },
                    new MbText { 
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Repose En Paix",
                    SentenceId="b2o-00064",
                    SentenceText="Pé - sa en noir avec une faux, je contourne les MC's à la craie blanche",
                    DisplayName="Booba "
                },
                    new MbText { 
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Repose En Paix",
                    SentenceId="b2o-00065",
                    SentenceText="J'suis la belle vie sous un autre angle faut pas t'inquiéter",
                    DisplayName="Booba"
                },
                    new MbText { 
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Repose En Paix",
                    SentenceId="b2o-00066",
                    SentenceText="Je suis venu marquer mon temps malgré mon teint ni bluff, ni simagrées, c'est bien des noirs et des maghrébins",
                    DisplayName="Booba "
                },
                    new MbText { 
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Le Bitume Avec Une Plume",
                    SentenceId="b2o-00067",
                    SentenceText="Mon frère j'voulais la gloire, J'ai eu la guerre, je l'ai faite, il y en aura d'autres et c'est la merde...",
                    DisplayName="Booba "
                },
                    new MbText { 
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Le Bitume Avec Une Plume",
                    SentenceId="b2o-00068",
                    SentenceText="Et c'est trop tard pour foutre du mascara sur un cocard.",
                    DisplayName="Booba "
                },
                    new MbText { 
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Le Bitume Avec Une Plume",
                    SentenceId="b2o-00069",
                    SentenceText="Trop de soucis aussi on mincit et c'est pas nouveau.",
                    DisplayName="Booba "
                },
                    new MbText { 
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Le Bitume Avec Une Plume",
                    SentenceId="b2o-00070",
                    SentenceText="Depuis les chaînes et les bateaux je rame.. T'inquiète, aucune marque dans le dos man, je les ai dans le crâne.",
                    DisplayName="Booba "
                },
                    new MbText { 
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Le Bitume Avec Une Plume",
                    SentenceId="b2o-00071",
                    SentenceText="Je retrace la guerre dans mes morceaux Et si je me fais canner pas besoin d'en faire une chanson",
                    DisplayName="Booba "
                },
                    new MbText { 
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Le Bitume Avec Une Plume",
                    SentenceId="b2o-00072",
                    SentenceText="Je te résume je suis le bitume avec une plume.",
                    DisplayName="Booba"
                },
                    new MbText { 
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Le Bitume Avec Une Plume",
                    SentenceId="b2o-00073",
                    SentenceText="J'fais du 0 à 100 en 1'10'' quand j'vois mes khos en sang",
                    DisplayName="Booba "
                },
                    new MbText { 
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Le Bitume Avec Une Plume",
                    SentenceId="b2o-00074",
                    SentenceText="Un bon Q.I., du courage, un peu d'vice et les poulets rôtissent",
                    DisplayName="Booba "
                },
                    new MbText { 
                    Game="plbooba",
                    ArtistName="Booba",
                    SongName="Le Bitume Avec Une Plume",
                    SentenceId="b2o-00075",
                    SentenceText="J'veux pas rapper avec les pinces, écrire mon nom sur le banc, sous écrou longtemps, mes empreintes de doigt sur le gland",
                    DisplayName="Booba "
                },
            };
        }



        /// <summary>
        /// appName is not read, so every caller gets the full sample set whatever app it names.
        /// Each call builds a new list of new Textline objects, so callers can change or reorder
        /// the result without affecting the store or later calls. The result always has one item
        /// per sample entry and is never empty.
        /// </summary>
        public List<Textline> PopulateTotalQuestion(string appName)
        {
            // A fresh list is made on each call, so the result is never null and is never the same
            // object as an earlier result. It grows as items are added, because no capacity is set
            // from the size of _dummy.
            var ret = new List<Textline>();

            // Enumerates _dummy in insertion order, so item i of the result always matches entry i
            // of the stored list. A List enumerator throws InvalidOperationException if the list
            // changes during the loop. Nothing in this class changes _dummy after the constructor,
            // so this loop only reads it.
            foreach (var line in _dummy)
            {
                // This copies field by field from MbText into Textline. A field added to MbText is
                // not carried over unless it is also copied here.
                var newline = new Textline();
                // Strings are immutable, so sharing the same string references between MbText and
                // Textline is enough. Assigning a new value to a property of a returned Textline
                // replaces only that Textline's reference and never alters the stored entry. Game
                // holds the same value in every entry here, so it cannot be used to tell entries
                // apart.
                newline.Game = line.Game;
                // ArtistName is also identical across all entries, so a choice list built from it
                // would offer the same name repeatedly. Which artists took part differs only in
                // DisplayName, for example a single name versus a "ft" pairing.
                newline.ArtistName = line.ArtistName;  
                // SongName is the field that TextQuestions lists as choices for Textline items,
                // both in artist mode and when TypeOfQuestion is 0. Several entries share one
                // SongName. For example, the nine entries for "Le Bitume Avec Une Plume" would
                // each contribute the same string.
                newline.SongName = line.SongName;
                // SentenceId follows the pattern "b2o-" plus five digits. It is copied as a
                // string, so any sorting on it is textual. That still matches numeric order here
                // only because every id has exactly five zero-padded digits.
                newline.SentenceId = line.SentenceId;
                // Text is copied with no trimming or normalising, so stray whitespace survives
                // into the result. For example, entry b2o-00044 ends with a tab character, and its
                // Textline carries that tab too.
                newline.SentenceText = line.SentenceText;
                // Copied verbatim, including any trailing space. A consumer that compares or
                // groups display names must trim them first if it wants one name, with and without
                // a trailing space, to count as the same.
                newline.DisplayName = line.DisplayName;
                // Every entry is appended with no filtering or de-duplication. Near-identical
                // texts under different ids therefore both reach the caller, and the result count
                // equals the count of _dummy.
                ret.Add(newline);
            }

            // The caller receives a list that no other code holds. Sorting, shuffling or removing
            // items from it leaves _dummy and the results of later calls unchanged.
            return ret;
        }
    }
}
