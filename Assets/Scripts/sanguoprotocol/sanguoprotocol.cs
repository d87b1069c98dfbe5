// The message types of the game's protocol, as the precompiled model sanguoSerializer names them.
// No line of the project reads or writes a member of them, so they hold none.

namespace sanguoprotocol
{
    /// <summary>
    /// Every type here declares no members. Program's proto command finds one by the name
    /// "sanguoprotocol." plus its argument, in the same assembly as sanguoSerializer, so a renamed
    /// or moved type can no longer be reached that way.
    /// </summary>
    public class point2 { }
    public class NCSLogin { }
    public class NSCLogin { }
    public class NEnterGame { }
    public class CSLogout { }
    public class SSMultiCastMessage { }
    public class SCViewPositionDiffData { }
    public class SCViewPlayerRemoveList { }
    public class RemotePlayerInfo { }
    public class ShrinkedCard { }
    public class SCRemotePlayerDetailedInfo { }
    public class SCViewPlayerAddList { }
    public class CSMove { }
    public class CSBattle { }
    /// <summary>
    /// Nested types carry their outer type in their reflection name, so these parts are asked for
    /// as SCBattleResult+Action, SCBattleResult+Action+TargetDetail and SCBattleResult+Frame.
    /// </summary>
    public class SCBattleResult
    {
        public class Action
        {
            public class TargetDetail { }
        }
        public class Frame { }
    }
    public class SCDataUser { }
    public class SCDataLevels { }
    /// <summary>
    /// Reached by name as SCDataSoldiresTech+OneSoldireTech, spelled exactly as declared.
    /// </summary>
    public class SCDataSoldiresTech
    {
        public class OneSoldireTech { }
    }
    public class CSTechClean { }
    /// <summary>
    /// Reached by name as SCDataTroops+OneTroop.
    /// </summary>
    public class SCDataTroops
    {
        public class OneTroop { }
    }
    public class OneCard { }
    public class SCDataCards { }
    public class OneMagicWeapon { }
    public class SCDataMagicWeapons { }
    public class SCTopItem { }
    public class SCTopList { }
    /// <summary>
    /// Reached as CSTroopsBuzhenInfo+vector2; it is a separate type from point2 above.
    /// </summary>
    public class CSTroopsBuzhenInfo
    {
        public class vector2 { }
    }
    public class CSTroopsSetSkillPriority { }
    public class CSTroopsRoleChanged { }
    public class CSHeartBeat { }
    public class CSTaskFinished { }
    public class SCDataMyTasks { }
    public class CSSoldireTechUpgrade { }
    public class SCDataMyAssets { }
    public class CSCardDecompose { }
    public class CSCardUpgrade { }
    public class CSCardAdvanced { }
    public class SCCardAdvSuccessResult { }
    public class CSLotteryCard { }
    public class SCLotteryCard { }
    public class CSCardSmritiRequest { }
    public class CSCardAdvStarRequest { }
    public class CSCardCompoundRequest { }
    public class CSCreateChar { }
    public class SCCreateCharResult { }
    public class CSPickFirstCard { }
    public class CSReqShopBuy { }
    public class SCShopCardData { }
    public class SCRechargeReward { }
    public class SCDataGuide { }
    public class CSFinishGuide { }
    public class SCTuituRewardAsset { }
    public class CSDailyFreeDiamond { }
    public class CSAdventureRequest { }
    public class SCAdventureResult { }
    /// <summary>
    /// SCTimeAdventureInit+OneTimeAdventure and SCAdventureArchive+SCOneTimeAdventure below are two
    /// distinct types despite their close names.
    /// </summary>
    public class SCTimeAdventureInit
    {
        public class OneTimeAdventure { }
    }
    public class SCAdventureArchive
    {
        public class SCOneTimeAdventure { }
    }
    public class CSOpenResUnit { }
    public class CSHarvestResUnit { }
    public class CSSetResUnitAttribute { }
    public class ResTaskCard { }
    public class ResTask { }
    public class CSStartResTask { }
    public class CSFinishResTask { }
    public class CSRefreshResTask { }
    /// <summary>
    /// Reached by name as SCResourceProduceAsset+ResUnit.
    /// </summary>
    public class SCResourceProduceAsset
    {
        public class ResUnit { }
    }
    public class LimitAsset { }
    public class EnemyItem { }
    public class EnemyAsset { }
    public class SSResProduceEnemyMsg { }
    public class ReservedDataAsset { }
    public class ChallengeDataNode { }
    public class ChallengeDataAsset { }
    public class CSChallengeIndex { }
    public class CSPvPFindTarget { }
    public class SCPVPBattleRankInfo { }
    public class SPvPWarriorInfo { }
    public class SCPvpPlunderInfo { }
    public class SCPvPInfo { }
    public class CSStartPvP { }
    public class GameEvent { }
    public class WarriorDesc { }
    public class EquipGrowth { }
    public class EquipDesc { }
    public class DamageParams { }
    public class SkillDesc { }
    public class SkillDescList { }
    public class Path { }
    public class PathList { }
    public class MiliRestraint { }
    /// <summary>
    /// SpecialAttack, Zhanfa and SkillCastQueue each nest their own class named Item. These are
    /// three distinct types, reached as SpecialAttack+Item, Zhanfa+Item and SkillCastQueue+Item.
    /// </summary>
    public class SpecialAttack
    {
        public class Item { }
    }
    public class Zhanfa
    {
        public class Item { }
    }
    public class SkillCastQueue
    {
        public class Item { }
    }
    public class TechRestraint { }
    public class BattleTroop { }
    public class BattleData { }
    public class EquipmentAssetData { }
    public class EquipmentAsset { }
    public class EquipmentDeployData { }
    public class EquipmentDeployAsset { }
    public class EquipmentActivityData { }
    public class EquipmentActivityAsset { }
    public class EquipmentResourceAsset { }
    public class TroopAbstract { }
    public class BattleAbstract { }
    public class PVPRegister { }
    public class BattleInfo { }
    public class GlobalPVPBattleBase { }
    public class PVPBattlePlunderInfo { }
    public class GlobalPVPBattleInfo { }
    public class GlobalPVPBattleResult { }
    public class CSReqBuyGoods { }
    public class SCRltBuyGoods { }
    public class GMCommand { }
    public class ActivityPlayerData { }
    public class ActivityAsset { }
    public class AccumulationActivityPlayerData { }
    public class AccumulationActivityAsset { }
    public class ActivityInfoData { }
    public class ActivityInfo { }
    public class OneAttachment { }
    public class MailForm { }
    public class OneMailAsset { }
    public class MailAssets { }
    public class MailData { }
    public class MailDataList { }
    public class MailRewards { }
    public class FriendData { }
    public class FriendAesst { }
    public class FriendReqList { }
    public class InviteAesst { }
    public class ArenaAesst { }
    public class ArenaBattleInfo { }
    public class ArenaTotalRankData { }
    public class ArenaTotalRank { }
    public class ArenaBattleInfoData { }
    public class ArenaBattleRecordInfo { }
    public class ClientInfo { }
    public class ClientIdentifyInfo { }
    public class IdentifyInfo { }
    public class GMLoginRequest { }
    public class GMCharSet { }
    public class GMLoginResult { }
    public class GMClientUpdateRequest { }
    public class GMServerUpdateResult { }
    public class GameConnectGMRequest { }
    public class GMMailFileCreate { }
    public class GMMailFileData { }
    public class GMMailFileEnd { }
    public class GMDealResult { }
    public class GMPlayerCardQuery { }
    public class GMPlayerCardQueryResult { }
    public class GMPlayerDiamondQuery { }
    /// <summary>
    /// Reached as GMPlayerDiamondQueryResult+GMOnePlayerDiamondQueryResult.
    /// </summary>
    public class GMPlayerDiamondQueryResult
    {
        public class GMOnePlayerDiamondQueryResult { }
    }
    /// <summary>
    /// The only enum here, and it has no named members. As with any C# enum, a value of it can
    /// still hold any number of its underlying type int, and Program prints such a value by casting
    /// it to int.
    /// </summary>
    public enum EPlayerAssetType { }
    public class GMPlayerAssetQuery { }
    /// <summary>
    /// Reached as GMPlayerAssetQueryResult+GMOnePlayerAsset.
    /// </summary>
    public class GMPlayerAssetQueryResult
    {
        public class GMOnePlayerAsset { }
    }
    public class GMPlatformAccountQuery { }
    public class GMPlatformAccountQueryResult { }
    public class SCYellowBattlePlayerRecord { }
    public class SCYellowBattleActivityInfo { }
    public class SCYellowBattlePlayerInfo { }
    public class SCYellowBattleOneNotice { }
    public class SCYellowBattleNotices { }
    public class ChatItem { }
    public class ChatMsg { }
    public class SingleCard { }
    public class CardAttr { }
    public class CSCharActive { }
    public class SCPositionAsset { }
    public class SCRechargeBackAsset { }
    public class SCLunaCardData { }
    public class SCLunaCardAsset { }
    public class SCGiftPackageItem { }
    public class SCGiftPackgeAsset { }
    public class RepeatBattleResult { }
    public class RepeatBattleResultList { }
    public class GuildApplicantInfo { }
    public class GuildDetailInfo { }
    public class GuildMemberInfo { }
    public class GuildNewsInfo { }
    public class SCGuildList { }
    public class CSReqCreateGuild { }
    public class SCCreateGuild { }
    public class CSReqApplyGuild { }
    public class SCApplyGuild { }
    public class SCGuildBaseInfo { }
    public class SCReqGuildMemberList { }
    public class CSReqDonateToGuild { }
    public class SCDonateToGuild { }
    public class SCQuitGuild { }
    public class CSReqModifyGuildDesc { }
    public class SCModifyGuildDesc { }
    public class SCDismissGuild { }
    public class CSReqPassGuildApplicant { }
    public class SCGetGuildTech { }
    public class CSReqVisitGuildMember { }
    public class SCVisitGuildMember { }
    public class CSReqKickoffGuildMember { }
    public class CSReqViceMasterTitleChange { }
    public class SCViceMasterTitleChange { }
    public class SCGuildActivityInfo { }
    public class SCGainRewardJubaopen { }
    public class SCReqGuildApplicants { }
    public class SCReqGuildNews { }
    public class SCGuildMemberInfo { }
    public class CSReqModifyGuildNotice { }
    public class SCModifyGuildNotice { }
    public class CSReqModifyGuildLabels { }
    public class SCModifyGuildLabels { }
    public class CSReqModifyGuildName { }
    public class SCModifyGuildName { }
    public class CompetitorData { }
    public class CompetitorInfo { }
    public class CompetitorTeamMember { }
    public class CompetitorTeam { }
    public class CompetitorTeamInfo { }
    public class GuildHuangjinRankingNode { }
    public class SCGuildHuangjinRankingInfo { }
    public class AccreditCardRequestNode { }
    public class CSReqAccreditCard { }
    public class AccreditCardNode { }
    public class AccreditMapNode { }
    public class SCAccreditCardInfo { }
    public class CSReqCompleteEvent { }
    public class SCNotifyEventShow { }
    public class CSReqGetCompleteEventRewards { }
    public class SCAccreditEventList { }
    public class AccreditBatchRewardUnit { }
    public class SCAccreditBatchCompleteEvents { }
    public class SCCardTransferInfo { }
    public class SCTransferCardToBlood { }
    public class CardTransferBloodRankingNode { }
    public class SCCardTransferBloodRankingList { }
    public class CardTransferBloodNode { }
    public class SCHammerBeat { }
    public class SCCardTransferBloodFeedList { }
    public class RepeatChallengeResult { }
    public class RepeatChallengeResultList { }
    public class GuildWarBidSimpleNode { }
    public class GuildWarBidFeedNode { }
    public class SCGetAllGuildWarBidInfo { }
    public class CSReqBidForGuildWar { }
    public class SCBidForGuildWar { }
    public class BuildingPlayerNode { }
    public class GuildWarPlayerState { }
    public class GuildWarGuildSimpleInfo { }
    public class GuildWarPairNode { }
    public class BuildingConquereState { }
    public class BuildingStateNode { }
    public class GuildWarGlobalInfo { }
    public class BuildingBattlePairNode { }
    public class GuildWarSingleServerGuilds { }
    public class SCGroupServerGuilds { }
    public class CSReqGlobalGuildInfo { }
    public class SCGlobalGuildInfo { }
    public class GuildWarRoundPairNode { }
    public class GuildWarMasterCmdNode { }
    public class CSReqGuildWarInfo { }
    public class SCGuildWarInfo { }
    public class CSReqGuildWarPairInfo { }
    public class SCGuildWarPairInfo { }
    public class CSReqGuildWarGuildBattleInfo { }
    public class GuildWarBattleRlt { }
    public class SCGuildWarGuildBattleInfo { }
    public class GuildWarGuildScore { }
    public class SCGuildWarGlobalGuildRanking { }
    public class GuildWarPlayerScore { }
    public class SCGuildWarGlobalPlayerRanking { }
    public class CSReqGuildWarAct { }
    public class SCViewBuilding { }
    public class CSReqGuildWarRoundGuildPlayerRanking { }
    public class SCGuildWarRoundGuildPlayerRanking { }
    public class CSReqGuildWarRoundGlobalPlayerRanking { }
    public class SCGuildWarRoundGlobalPlayerRanking { }
    public class GuildWarBattleFeed { }
    public class CSReqGuildWarBattleFeed { }
    public class SCGuildWarBattleFeed { }
    public class SCNotifyPlayerBattle { }
    public class SCNotifyBuildingConquereState { }
    public class SCNotifyBuildingState { }
    public class SCNotifyGuildWarPlayerState { }
    public class SCNotifyGuildWarStage { }
    public class SCNotifyGuildWarBattleRlt { }
    public class CSReqGuildWarMasterCmd { }
    public class SCGuildWarMasterCmd { }
    public class SSReqGuildWarAct { }
    public class SSNotifyBuildingState { }
    public class SSNotifyGuildWarPlayerState { }
    public class SSNotifyGuildWarStage { }
    public class SSNotifyPlayerBattle { }
    public class SSNotifyBuildingConquereState { }
    public class SSNotifyGuildWarBattleRlt { }
    public class GuildWarGuildRanking { }
    public class SSNotifyGuildWarRanking { }
    public class SSNotifyGuildWarBattleFeed { }
    public class SSReqBuyBattleCount { }
    public class SSReqClearTiredLayer { }
    public class GlobalWarRoomInfo { }
    public class GlobalWarRoomMemberInfo { }
    public class GlobalRoomList { }
    public class SCGlobalGetAllPreparingRooms { }
    public class SCGlobalGetAllInviteList { }
    public class GlobalRoomMemberList { }
    public class SCNotifyGlobalRoomInfo { }
    public class CSReqGlobalAddToRoom { }
    public class CSReqGlobalKickOffFromRoom { }
    public class CSReqGlobalInviteToRoom { }
    public class CSReqGlobalAnswerToEnterRoom { }
    public class CSReqGlobalChangeMaster { }
    public class SSReqGlobalGoMatching { }
    public class SSReqGlobalCancelMatching { }
    public class SSGlobalCancelMatching { }
    public class GlobalWarBuildingPlayerNode { }
    public class GlobalWarPlayerState { }
    public class GlobalWarRoomSimpleInfo { }
    public class GlobalWarPairNode { }
    public class GlobalWarBuildingConquereState { }
    public class GlobalWarBuildingStateNode { }
    public class GlobalWarBuildingBattlePairNode { }
    public class GlobalWarMasterCmdNode { }
    public class SCGlobalWarInfo { }
    public class GlobalWarPlayerScore { }
    public class SCGlobalWarPlayerRanking { }
    public class CSReqGlobalWarAct { }
    public class SCGlobalWarViewBuilding { }
    public class GlobalWarBattleFeed { }
    public class CSReqGlobalWarBattleFeed { }
    public class SCGlobalWarBattleFeed { }
    public class SCGlobalWarNotifyPlayerBattle { }
    public class SCGlobalWarNotifyBuildingConquereState { }
    public class SCGlobalWarNotifyBuildingState { }
    public class SCGlobalWarNotifyPlayerState { }
    public class SCGlobalWarNotifyStage { }
    public class SCGlobalWarNotifyBattleRlt { }
    public class CSReqGlobalWarMasterCmd { }
    public class SCGlobalWarMasterCmd { }
    public class SSReqGlobalWarAct { }
    public class SSGlobalWarNotifyBuildingState { }
    public class SSGlobalWarNotifyPlayerState { }
    public class SSGlobalWarNotifyStage { }
    public class SSGlobalWarNotifyPlayerBattle { }
    public class SSGlobalWarNotifyBuildingConquereState { }
    public class GlobalWarPlayerBattleRltNode { }
    public class SSGlobalWarNotifyBattleRlt { }
    public class SSGlobalWarNotifyBattleFeed { }
    public class SSReqGlobalWarBuyBattleCount { }
    public class SSReqGlobalWarCLearTiredLayer { }
    public class SSReqGlobalWarMasterCmd { }
    public class SSGlobalWarMasterCmd { }
    public class SCGlobalWarNotifyOpenFlag { }
    public class SSGlobalWarNotifyOpenFlag { }
    public class SCGlobalWarCanInvitedFriendList { }
    public class CCSelfBRecord { }
    public class CCSelfBRecordList { }
    public class CCPlayerbackAttacker { }
    public class CCPlaybackItem { }
    public class CCPlayback { }
    public class CCPlayer { }
    public class CCCity { }
    public class CCMoveTeam { }
    public class CCGuildFlag { }
    public class CCDisbandTeam { }
    public class CCFinalRewardInfo { }
    public class CCAutoBuyBingli { }
    public class CCRaoxiInfo { }
    public class CCGroupInfo { }
    public class CCGuildFlags { }
    public class CCBattleCreature { }
    public class CCBattleData { }
    public class SCGetGuildMsg { }
    public class CSReqModifyGuildMsg { }
    public class SCModifyGuildMsg { }
    public class GuildMemberMsgNode { }
    public class SCGetGuildMemberMsg { }
    public class SCGetGuildMsgFlag { }
    public class CSReqGuildVisitBack { }
    public class TrainingBookData { }
    public class TrainingBookInfo { }
    public class TrainingCardData { }
    public class TrainingCardInfo { }
    public class GiftPackageReq { }
    public class GiftPackageRsp { }
    public class GiftPackageBuyCountReset { }
    public class PlayerReturnItem { }
    public class PlayerReturnMsg { }
    public class TroopWarrior { }
    public class TroopEquip { }
    public class TroopData { }
    public class CSLoadBattleTroop { }
    public class CSCopyBattleTroop { }
    public class CSSetBattleTroop { }
    public class CSChangeBattleTroopOrder { }
    public class SCLoadBattleTroop { }
    public class SCCopyBattleTroop { }
    public class SCSetBattleTroop { }
    public class SCChangeBattleTroopOrder { }
}
