/*
 * Maps each data-access interface to the SQL Server class that implements it. Every static Create
 * method builds a new concrete SQLDAL object with new and returns it typed as its interface.
 * Nothing is cached, so two calls yield two independent objects and no instance state is shared
 * between callers. Most method names follow the type name, but several differ in prefix,
 * underscore or spelling, so look a creator up by its return type. No setup is needed, and any
 * creator may be called first.
 */
namespace EvreTix.DALFactory
{
    /// <summary>
    /// 数据访问层工厂: 为业务类创建数据访问对象
    /// </summary>
    public static class IDal
    {
        /// <summary>
        /// The name drops the Bid_ prefix: this returns ID_Bid_Application, backed by a fresh
        /// SD_Bid_Application on every call.
        /// </summary>
        public static EvreTix.IDAL.ID_Bid_Application CreateApplication()
        {
            return new EvreTix.SQLDAL.SD_Bid_Application();
        }

        /// <summary>
        /// The BBS_ creators that follow each pair ID_BBS_X with SD_BBS_X one to one, directly in
        /// the EvreTix.IDAL and EvreTix.SQLDAL namespaces.
        /// </summary>
        public static EvreTix.IDAL.ID_BBS_AdvStyle CreateBBS_AdvStyle()
        {
            return new EvreTix.SQLDAL.SD_BBS_AdvStyle();
        }

        public static EvreTix.IDAL.ID_BBS_AdvType CreateBBS_AdvType()
        {
            return new EvreTix.SQLDAL.SD_BBS_AdvType();
        }

        public static EvreTix.IDAL.ID_BBS_Advertisements CreateBBS_Advertisements()
        {
            return new EvreTix.SQLDAL.SD_BBS_Advertisements();
        }

        public static EvreTix.IDAL.ID_BBS_CustomAds CreateBBS_CustomAds()
        {
            return new EvreTix.SQLDAL.SD_BBS_CustomAds();
        }

        public static EvreTix.IDAL.ID_BBS_EventLog CreateBBS_EventLog()
        {
            return new EvreTix.SQLDAL.SD_BBS_EventLog();
        }

        public static EvreTix.IDAL.ID_BBS_FavoriteForums CreateBBS_FavoriteForums()
        {
            return new EvreTix.SQLDAL.SD_BBS_FavoriteForums();
        }

        public static EvreTix.IDAL.ID_BBS_FavoriteUsers CreateBBS_FavoriteUsers()
        {
            return new EvreTix.SQLDAL.SD_BBS_FavoriteUsers();
        }

        public static EvreTix.IDAL.ID_BBS_ForumPermissions CreateBBS_ForumPermissions()
        {
            return new EvreTix.SQLDAL.SD_BBS_ForumPermissions();
        }

        public static EvreTix.IDAL.ID_BBS_Forums CreateBBS_Forums()
        {
            return new EvreTix.SQLDAL.SD_BBS_Forums();
        }

        public static EvreTix.IDAL.ID_BBS_Groups CreateBBS_Groups()
        {
            return new EvreTix.SQLDAL.SD_BBS_Groups();
        }

        public static EvreTix.IDAL.ID_BBS_PostAttachments CreateBBS_PostAttachments()
        {
            return new EvreTix.SQLDAL.SD_BBS_PostAttachments();
        }

        public static EvreTix.IDAL.ID_BBS_PostEditNotes CreateBBS_PostEditNotes()
        {
            return new EvreTix.SQLDAL.SD_BBS_PostEditNotes();
        }

        public static EvreTix.IDAL.ID_BBS_PostInTags CreateBBS_PostInTags()
        {
            return new EvreTix.SQLDAL.SD_BBS_PostInTags();
        }

        public static EvreTix.IDAL.ID_BBS_PostTags CreateBBS_PostTags()
        {
            return new EvreTix.SQLDAL.SD_BBS_PostTags();
        }

        public static EvreTix.IDAL.ID_BBS_PrivateMessages CreateBBS_PrivateMessages()
        {
            return new EvreTix.SQLDAL.SD_BBS_PrivateMessages();
        }

        public static EvreTix.IDAL.ID_BBS_Ranks CreateBBS_Ranks()
        {
            return new EvreTix.SQLDAL.SD_BBS_Ranks();
        }

        public static EvreTix.IDAL.ID_BBS_Reputation CreateBBS_Reputation()
        {
            return new EvreTix.SQLDAL.SD_BBS_Reputation();
        }

        public static EvreTix.IDAL.ID_BBS_Roles CreateBBS_Roles()
        {
            return new EvreTix.SQLDAL.SD_BBS_Roles();
        }

        public static EvreTix.IDAL.ID_BBS_SiteSettings CreateBBS_SiteSettings()
        {
            return new EvreTix.SQLDAL.SD_BBS_SiteSettings();
        }

        public static EvreTix.IDAL.ID_BBS_Subscriptions CreateBBS_Subscriptions()
        {
            return new EvreTix.SQLDAL.SD_BBS_Subscriptions();
        }

        public static EvreTix.IDAL.ID_BBS_ThreadRating CreateBBS_ThreadRating()
        {
            return new EvreTix.SQLDAL.SD_BBS_ThreadRating();
        }

        public static EvreTix.IDAL.ID_BBS_Threads CreateBBS_Threads()
        {
            return new EvreTix.SQLDAL.SD_BBS_Threads();
        }

        public static EvreTix.IDAL.ID_BBS_UserActivation CreateBBS_UserActivation()
        {
            return new EvreTix.SQLDAL.SD_BBS_UserActivation();
        }

        public static EvreTix.IDAL.ID_BBS_UserOnline CreateBBS_UserOnline()
        {
            return new EvreTix.SQLDAL.SD_BBS_UserOnline();
        }

        public static EvreTix.IDAL.ID_BBS_Votes CreateBBS_Votes()
        {
            return new EvreTix.SQLDAL.SD_BBS_Votes();
        }

        /// <summary>
        /// The casing is BBs, not BBS, in the method, interface and class names alike, so a search
        /// for BBS_ misses it.
        /// </summary>
        public static EvreTix.IDAL.ID_BBs_PanblockTypeManage CreateBBs_PanblockTypeManage()
        {
            return new EvreTix.SQLDAL.SD_BBs_PanblockTypeManage();
        }

        /// <summary>
        /// The word order differs from the types: CreateBidRank returns ID_Bid_Rank, built as
        /// SD_Bid_Rank.
        /// </summary>
        public static EvreTix.IDAL.ID_Bid_Rank CreateBidRank()
        {
            return new EvreTix.SQLDAL.SD_Bid_Rank();
        }

        /// <summary>
        /// Unlike most creators here, both the interface and the implementation sit in Content
        /// sub-namespaces.
        /// </summary>
        public static EvreTix.IDAL.Content.ID_Bidding CreateBidding()
        {
            return new EvreTix.SQLDAL.Content.SD_Bidding();
        }

        /// <summary>
        /// The implementation class carries a Get prefix, SD_GetBiddingPrice, that the method name
        /// leaves out.
        /// </summary>
        public static EvreTix.IDAL.Content.ID_GetBiddingPrice CreateBiddingPrice()
        {
            return new EvreTix.SQLDAL.Content.SD_GetBiddingPrice();
        }

        /// <summary>
        /// Named without the Game_ prefix, although it builds SD_Game_Bourn for ID_Game_Bourn.
        /// </summary>
        public static EvreTix.IDAL.ID_Game_Bourn CreateBourn()
        {
            return new EvreTix.SQLDAL.SD_Game_Bourn();
        }

        /// <summary>
        /// The Bull_ creators map one to one and keep the underscore in their method names.
        /// </summary>
        public static EvreTix.IDAL.ID_Bull_Config CreateBull_Config()
        {
            return new EvreTix.SQLDAL.SD_Bull_Config();
        }

        public static EvreTix.IDAL.ID_Bull_Exp CreateBull_Exp()
        {
            return new EvreTix.SQLDAL.SD_Bull_Exp();
        }

        public static EvreTix.IDAL.ID_Bull_Fertilizer CreateBull_Fertilizer()
        {
            return new EvreTix.SQLDAL.SD_Bull_Fertilizer();
        }

        public static EvreTix.IDAL.ID_Bull_GrassQuarterly CreateBull_GrassQuarterly()
        {
            return new EvreTix.SQLDAL.SD_Bull_GrassQuarterly();
        }

        public static EvreTix.IDAL.ID_Bull_InfoList CreateBull_InfoList()
        {
            return new EvreTix.SQLDAL.SD_Bull_InfoList();
        }

        public static EvreTix.IDAL.ID_Bull_Niu CreateBull_Niu()
        {
            return new EvreTix.SQLDAL.SD_Bull_Niu();
        }

        /// <summary>
        /// CreateCUser, CreateSUser and CreateWBUser each build a different class behind a
        /// different interface; they are distinct types.
        /// </summary>
        public static EvreTix.IDAL.ID_CUser CreateCUser()
        {
            return new EvreTix.SQLDAL.SD_CUser();
        }

        /// <summary>
        /// Both sides live in the User sub-namespaces, as with CreatePsign near the end.
        /// </summary>
        public static EvreTix.IDAL.User.ID_Cut CreateCut()
        {
            return new EvreTix.SQLDAL.User.SD_Cut();
        }

        public static EvreTix.IDAL.ID_DChat CreateDChat()
        {
            return new EvreTix.SQLDAL.SD_DChat();
        }

        public static EvreTix.IDAL.ID_DShowUser CreateDShowUser()
        {
            return new EvreTix.SQLDAL.SD_DShowUser();
        }

        public static EvreTix.IDAL.ID_Daffiche CreateDaffiche()
        {
            return new EvreTix.SQLDAL.SD_Daffiche();
        }

        public static EvreTix.IDAL.ID_Dinformation CreateDinformation()
        {
            return new EvreTix.SQLDAL.SD_Dinformation();
        }

        public static EvreTix.IDAL.ID_Duser CreateDuser()
        {
            return new EvreTix.SQLDAL.SD_Duser();
        }

        /// <summary>
        /// The GM_ creators keep the underscore and map directly to SD_GM_ classes.
        /// </summary>
        public static EvreTix.IDAL.ID_GM_Balance CreateGM_Balance()
        {
            return new EvreTix.SQLDAL.SD_GM_Balance();
        }

        public static EvreTix.IDAL.ID_GM_Pay CreateGM_Pay()
        {
            return new EvreTix.SQLDAL.SD_GM_Pay();
        }

        public static EvreTix.IDAL.ID_GM_PayToGM CreateGM_PayToGM()
        {
            return new EvreTix.SQLDAL.SD_GM_PayToGM();
        }

        public static EvreTix.IDAL.ID_GM_User CreateGM_User()
        {
            return new EvreTix.SQLDAL.SD_GM_User();
        }

        public static EvreTix.IDAL.ID_GM_platCard CreateGM_platCard()
        {
            return new EvreTix.SQLDAL.SD_GM_platCard();
        }

        /// <summary>
        /// From here the Game creators drop the underscore in the method name, as CreateGameContent
        /// does for ID_Game_Content, while those from CreateGame_Area on keep it; both styles
        /// return Game_ types.
        /// </summary>
        public static EvreTix.IDAL.ID_Game_Content CreateGameContent()
        {
            return new EvreTix.SQLDAL.SD_Game_Content();
        }

        public static EvreTix.IDAL.ID_Game_FeedBackType CreateGameFeedBackType()
        {
            return new EvreTix.SQLDAL.SD_Game_FeedBackType();
        }

        public static EvreTix.IDAL.ID_Game_Finance CreateGameFinance()
        {
            return new EvreTix.SQLDAL.SD_Game_Finance();
        }

        public static EvreTix.IDAL.ID_Game_GHUser CreateGameGHUser()
        {
            return new EvreTix.SQLDAL.SD_Game_GHUser();
        }

        public static EvreTix.IDAL.ID_Game_Gh CreateGameGh()
        {
            return new EvreTix.SQLDAL.SD_Game_Gh();
        }

        public static EvreTix.IDAL.ID_Game_Meeting CreateGameMeeting()
        {
            return new EvreTix.SQLDAL.SD_Game_Meeting();
        }

        public static EvreTix.IDAL.ID_Game_Message CreateGameMessage()
        {
            return new EvreTix.SQLDAL.SD_Game_Message();
        }

        public static EvreTix.IDAL.ID_Game_Office CreateGameOffice()
        {
            return new EvreTix.SQLDAL.SD_Game_Office();
        }

        public static EvreTix.IDAL.ID_Game_Online CreateGameOnline()
        {
            return new EvreTix.SQLDAL.SD_Game_Online();
        }

        public static EvreTix.IDAL.ID_Game_Skins CreateGameSkins()
        {
            return new EvreTix.SQLDAL.SD_Game_Skins();
        }

        public static EvreTix.IDAL.ID_Game_SkinsClass CreateGameSkinsClass()
        {
            return new EvreTix.SQLDAL.SD_Game_SkinsClass();
        }

        public static EvreTix.IDAL.ID_Game_Space CreateGameSpace()
        {
            return new EvreTix.SQLDAL.SD_Game_Space();
        }

        public static EvreTix.IDAL.ID_Game_SpaceDress CreateGameSpaceDress()
        {
            return new EvreTix.SQLDAL.SD_Game_SpaceDress();
        }

        /// <summary>
        /// Spelled Spce in the method name, but it returns ID_Game_SpaceTemplate through
        /// SD_Game_SpaceTemplate, so callers must use this spelling.
        /// </summary>
        public static EvreTix.IDAL.ID_Game_SpaceTemplate CreateGameSpceTemplate()
        {
            return new EvreTix.SQLDAL.SD_Game_SpaceTemplate();
        }

        /// <summary>
        /// Here the type names themselves have no underscore after Game: ID_GameToArea and
        /// SD_GameToArea.
        /// </summary>
        public static EvreTix.IDAL.ID_GameToArea CreateGameToArea()
        {
            return new EvreTix.SQLDAL.SD_GameToArea();
        }

        /// <summary>
        /// This belongs to the no-underscore style; CreateGameVote, for ID_Game_Vote, appears much
        /// later among the last creators.
        /// </summary>
        public static EvreTix.IDAL.ID_Game_VoteRecord CreateGameVoteRecord()
        {
            return new EvreTix.SQLDAL.SD_Game_VoteRecord();
        }

        public static EvreTix.IDAL.ID_Game_Area CreateGame_Area()
        {
            return new EvreTix.SQLDAL.SD_Game_Area();
        }

        public static EvreTix.IDAL.ID_Game_Class CreateGame_Class()
        {
            return new EvreTix.SQLDAL.SD_Game_Class();
        }

        public static EvreTix.IDAL.ID_Game_Column CreateGame_Column()
        {
            return new EvreTix.SQLDAL.SD_Game_Column();
        }

        public static EvreTix.IDAL.ID_Game_Devote CreateGame_Devote()
        {
            return new EvreTix.SQLDAL.SD_Game_Devote();
        }

        public static EvreTix.IDAL.ID_Game_Download CreateGame_Download()
        {
            return new EvreTix.SQLDAL.SD_Game_Download();
        }

        public static EvreTix.IDAL.ID_Game_GuserInfo CreateGame_GuserInfo()
        {
            return new EvreTix.SQLDAL.SD_Game_GuserInfo();
        }

        public static EvreTix.IDAL.ID_Game_Hailfellow CreateGame_Hailfellow()
        {
            return new EvreTix.SQLDAL.SD_Game_Hailfellow();
        }

        public static EvreTix.IDAL.ID_Game_LastLogin CreateGame_LastLogin()
        {
            return new EvreTix.SQLDAL.SD_Game_LastLogin();
        }

        public static EvreTix.IDAL.ID_Game_Link CreateGame_Link()
        {
            return new EvreTix.SQLDAL.SD_Game_Link();
        }

        public static EvreTix.IDAL.ID_Game_Music CreateGame_Music()
        {
            return new EvreTix.SQLDAL.SD_Game_Music();
        }

        public static EvreTix.IDAL.ID_Game_OfficeClass CreateGame_OfficeClass()
        {
            return new EvreTix.SQLDAL.SD_Game_OfficeClass();
        }

        public static EvreTix.IDAL.ID_Game_Photo CreateGame_Photo()
        {
            return new EvreTix.SQLDAL.SD_Game_Photo();
        }

        public static EvreTix.IDAL.ID_Game_Video CreateGame_Video()
        {
            return new EvreTix.SQLDAL.SD_Game_Video();
        }

        /// <summary>
        /// The method name says GetComManage, but the types are ID_ComClassManage and
        /// SD_ComClassManage in the Component namespaces.
        /// </summary>
        public static EvreTix.IDAL.Component.ID_ComClassManage CreateGetComManage()
        {
            return new EvreTix.SQLDAL.Component.SD_ComClassManage();
        }

        /// <summary>
        /// The casing here is Gm, unlike the GM_ creators above; the types are ID_GmSql and
        /// SD_GmSql.
        /// </summary>
        public static EvreTix.IDAL.ID_GmSql CreateGmSql()
        {
            return new EvreTix.SQLDAL.SD_GmSql();
        }

        /// <summary>
        /// The Guess creators map one to one to their SD_ classes with matching names.
        /// </summary>
        public static EvreTix.IDAL.ID_GuessBet CreateGuessBet()
        {
            return new EvreTix.SQLDAL.SD_GuessBet();
        }

        public static EvreTix.IDAL.ID_GuessGame CreateGuessGame()
        {
            return new EvreTix.SQLDAL.SD_GuessGame();
        }

        public static EvreTix.IDAL.ID_GuessGameCate CreateGuessGameCate()
        {
            return new EvreTix.SQLDAL.SD_GuessGameCate();
        }

        public static EvreTix.IDAL.ID_LabelJude CreateLabelJude()
        {
            return new EvreTix.SQLDAL.SD_LabelJude();
        }

        /// <summary>
        /// The Mb creators keep the casing of their types, so Mbtopic has a lowercase t while
        /// MbTheme, at the end, does not.
        /// </summary>
        public static EvreTix.IDAL.ID_MbClass CreateMbClass()
        {
            return new EvreTix.SQLDAL.SD_MbClass();
        }

        public static EvreTix.IDAL.ID_MbComment CreateMbComment()
        {
            return new EvreTix.SQLDAL.SD_MbComment();
        }

        public static EvreTix.IDAL.ID_Mbtopic CreateMbtopic()
        {
            return new EvreTix.SQLDAL.SD_Mbtopic();
        }

        public static EvreTix.IDAL.ID_Microb CreateMicrob()
        {
            return new EvreTix.SQLDAL.SD_Microb();
        }

        /// <summary>
        /// Both sides sit in Shop sub-namespaces.
        /// </summary>
        public static EvreTix.IDAL.Shop.ID_MobileSMS CreateMobileSMS()
        {
            return new EvreTix.SQLDAL.Shop.SD_MobileSMS();
        }

        public static EvreTix.IDAL.ID_PageSkins CreatePageSkins()
        {
            return new EvreTix.SQLDAL.SD_PageSkins();
        }

        public static EvreTix.IDAL.ID_Room_Object CreateRoom_Object()
        {
            return new EvreTix.SQLDAL.SD_Room_Object();
        }

        public static EvreTix.IDAL.ID_SUser CreateSUser()
        {
            return new EvreTix.SQLDAL.SD_SUser();
        }

        /// <summary>
        /// CreateS_FloClass and CreateS_Flolar keep the S_ prefix exactly as their types have it.
        /// </summary>
        public static EvreTix.IDAL.ID_S_FloClass CreateS_FloClass()
        {
            return new EvreTix.SQLDAL.SD_S_FloClass();
        }

        public static EvreTix.IDAL.ID_S_Flolar CreateS_Flolar()
        {
            return new EvreTix.SQLDAL.SD_S_Flolar();
        }

        public static EvreTix.IDAL.ID_School_Daren CreateSchoolDaren()
        {
            return new EvreTix.SQLDAL.SD_School_Daren();
        }

        /// <summary>
        /// SiteChild, SitePas, URLRewriter, VResume and VRoom follow the simple pattern: one new
        /// SD_ object per call, typed as the matching ID_ interface.
        /// </summary>
        public static EvreTix.IDAL.ID_SiteChild CreateSiteChild()
        {
            return new EvreTix.SQLDAL.SD_SiteChild();
        }

        public static EvreTix.IDAL.ID_SitePas CreateSitePas()
        {
            return new EvreTix.SQLDAL.SD_SitePas();
        }

        public static EvreTix.IDAL.ID_URLRewriter CreateURLRewriter()
        {
            return new EvreTix.SQLDAL.SD_URLRewriter();
        }

        public static EvreTix.IDAL.ID_VResume CreateVResume()
        {
            return new EvreTix.SQLDAL.SD_VResume();
        }

        public static EvreTix.IDAL.ID_VRoom CreateVRoom()
        {
            return new EvreTix.SQLDAL.SD_VRoom();
        }

        public static EvreTix.IDAL.ID_WapArticle CreateWapArticle()
        {
            return new EvreTix.SQLDAL.SD_WapArticle();
        }

        /// <summary>
        /// The WapForum creators drop the underscore that their types have, so CreateWapForumClass
        /// returns ID_WapForum_Class.
        /// </summary>
        public static EvreTix.IDAL.ID_WapForum_Class CreateWapForumClass()
        {
            return new EvreTix.SQLDAL.SD_WapForum_Class();
        }

        public static EvreTix.IDAL.ID_WapForum_Post CreateWapForumPost()
        {
            return new EvreTix.SQLDAL.SD_WapForum_Post();
        }

        public static EvreTix.IDAL.ID_WapForum_Replies CreateWapForumReplies()
        {
            return new EvreTix.SQLDAL.SD_WapForum_Replies();
        }

        public static EvreTix.IDAL.ID_WapGolds CreateWapGolds()
        {
            return new EvreTix.SQLDAL.SD_WapGolds();
        }

        public static EvreTix.IDAL.ID_WapNode CreateWapNode()
        {
            return new EvreTix.SQLDAL.SD_WapNode();
        }

        public static EvreTix.IDAL.ID_WapNoverNVedio CreateWapNoverNVedio()
        {
            return new EvreTix.SQLDAL.SD_WapNoverNVedio();
        }

        public static EvreTix.IDAL.ID_WapOrder CreateWapOrder()
        {
            return new EvreTix.SQLDAL.SD_WapOrder();
        }

        /// <summary>
        /// The declared return type, EvreTix.SQLDAL.Shop.ID_IntoPage, is an interface in the SQLDAL
        /// namespace rather than IDAL, and the method name says ZladInto although it builds
        /// SD_IntoPage.
        /// </summary>
        public static EvreTix.SQLDAL.Shop.ID_IntoPage CreateZladInto()
        {
            return new EvreTix.SQLDAL.Shop.SD_IntoPage();
        }

        /// <summary>
        /// The Zone_ creators here keep the underscore and map one to one to SD_Zone_ classes;
        /// CreateZone_State comes later.
        /// </summary>
        public static EvreTix.IDAL.ID_Zone_Gift CreateZone_Gift()
        {
            return new EvreTix.SQLDAL.SD_Zone_Gift();
        }

        public static EvreTix.IDAL.ID_Zone_Log CreateZone_Log()
        {
            return new EvreTix.SQLDAL.SD_Zone_Log();
        }

        public static EvreTix.IDAL.ID_Zone_LogCategories CreateZone_LogCategories()
        {
            return new EvreTix.SQLDAL.SD_Zone_LogCategories();
        }

        public static EvreTix.IDAL.ID_Zone_LogReply CreateZone_LogReply()
        {
            return new EvreTix.SQLDAL.SD_Zone_LogReply();
        }

        public static EvreTix.IDAL.ID_Zone_Music CreateZone_Music()
        {
            return new EvreTix.SQLDAL.SD_Zone_Music();
        }

        public static EvreTix.IDAL.ID_Zone_MusicAlbums CreateZone_MusicAlbums()
        {
            return new EvreTix.SQLDAL.SD_Zone_MusicAlbums();
        }

        public static EvreTix.IDAL.ID_Zone_Photos CreateZone_Photos()
        {
            return new EvreTix.SQLDAL.SD_Zone_Photos();
        }

        public static EvreTix.IDAL.ID_Zone_PhotosAlbums CreateZone_PhotosAlbums()
        {
            return new EvreTix.SQLDAL.SD_Zone_PhotosAlbums();
        }

        public static EvreTix.IDAL.ID_Zone_Present CreateZone_Present()
        {
            return new EvreTix.SQLDAL.SD_Zone_Present();
        }

        public static EvreTix.IDAL.ID_Zone_Video CreateZone_Video()
        {
            return new EvreTix.SQLDAL.SD_Zone_Video();
        }

        public static EvreTix.IDAL.ID_Zone_Vote CreateZone_Vote()
        {
            return new EvreTix.SQLDAL.SD_Zone_Vote();
        }

        public static EvreTix.IDAL.ID_Zone_VoteRecord CreateZone_VoteRecord()
        {
            return new EvreTix.SQLDAL.SD_Zone_VoteRecord();
        }

        /// <summary>
        /// These last creators sit outside the alphabetical order of the rest, so scan the whole
        /// class when looking for one.
        /// </summary>
        public static EvreTix.IDAL.ID_BBS_Users CreateBBS_Users()
        {
            return new EvreTix.SQLDAL.SD_BBS_Users();
        }

        /// <summary>
        /// Returns ID_Game_Vote; it is placed here rather than beside CreateGameVoteRecord above.
        /// </summary>
        public static EvreTix.IDAL.ID_Game_Vote CreateGameVote()
        {
            return new EvreTix.SQLDAL.SD_Game_Vote();
        }

        public static EvreTix.IDAL.ID_SNum CreateSNum()
        {
            return new EvreTix.SQLDAL.SD_SNum();
        }

        public static EvreTix.IDAL.ID_WBUser CreateWBUser()
        {
            return new EvreTix.SQLDAL.SD_WBUser();
        }

        public static EvreTix.IDAL.ID_Zone_State CreateZone_State()
        {
            return new EvreTix.SQLDAL.SD_Zone_State();
        }

        /// <summary>
        /// Returns the SD_Plugins class shown earlier. It has no instance fields, so every new
        /// instance behaves the same and recreating it per call changes no results.
        /// </summary>
        public static EvreTix.IDAL.Component.ID_Plugins CreatePlugins()
        {
            return new EvreTix.SQLDAL.Component.SD_Plugins();
        }

        /// <summary>
        /// Named Psign, although the types are ID_PageSign and SD_PageSign, both in the User
        /// sub-namespaces.
        /// </summary>
        public static EvreTix.IDAL.User.ID_PageSign CreatePsign()
        {
            return new EvreTix.SQLDAL.User.SD_PageSign();
        }

        public static EvreTix.IDAL.ID_MbTheme CreateMbTheme()
        {
            // To add a creator, write one more method of this shape that pairs the ID_ interface
            // with its SD_ class; callers receive it typed as that interface.
            return new EvreTix.SQLDAL.SD_MbTheme();
        }
    }
}
