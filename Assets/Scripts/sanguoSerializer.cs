/*
 * Turns a protobuf-net type key and a ProtoReader into a sanguoprotocol message. The class is a
 * sealed subclass of protobuf-net's TypeModel, and Deserialize is a protected override, so it is
 * reached from the base class's read paths or from inside this class, not called directly by other
 * types. The one switch holds the whole mapping. The key selects a case, that case casts the
 * incoming object to its bound type, and it hands that object and the reader to the matching Read
 * overload, whose return value is passed straight back. No field is read or written, so the
 * outcome depends only on the key, the value and the reader.
 */
using System;

public sealed partial class sanguoSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Reads one message from the stream, choosing the reader by its type key. Every key from 0 to
    /// 410 is handled; any other key returns null, and nothing is read from the stream. The value
    /// passed in is cast to the type that belongs to the key. A null value passes every cast. A
    /// non-null value of a different type throws InvalidCastException before any data is read.
    /// </summary>
    protected override object Deserialize(int key, object value, ProtoBuf.ProtoReader source)
    {
        // Each key is bound to exactly one message type. If a type is moved to another number,
        // data tagged with the old number is handed to the wrong reader, because no check here
        // compares the key with the type. New types should take the next free number, 411 upward,
        // so that existing keys keep their meaning. The order of the case labels does not affect
        // the result, but keeping them in ascending order makes gaps and duplicates easy to spot.
        // The compiler rejects a repeated label.
        switch(key)
        {
            // An out-of-range key, whether negative or above 410, is not treated as an error here.
            // The caller gets null and must handle it.
            default:
                // The null from an unknown key looks the same as a reader that returns null, so
                // this value alone cannot tell an unknown key from an empty result.
                return null;
            // Keys start at zero. This first entry is a small type that other messages can embed,
            // not a top-level message.
            case 0: return Read((sanguoprotocol.point2)value, source);
            // Keys 1 and 2 differ by one and their types have near-identical names, yet an
            // NCSLogin instance passed with key 2 fails the cast to NSCLogin and throws. The key
            // and the value's type must always come as a matching pair.
            case 1: return Read((sanguoprotocol.NCSLogin)value, source);
            case 2: return Read((sanguoprotocol.NSCLogin)value, source);
            // Key 3 reaches the NEnterGame reader only through this number. Removing the case
            // would send key 3 to the default branch, which returns null and reads nothing.
            case 3: return Read((sanguoprotocol.NEnterGame)value, source);
            case 4: return Read((sanguoprotocol.CSLogout)value, source);
            // An SS-prefixed type already appears at key 5, between CS and SC types. Prefixes are
            // mixed through the table, so a key range does not tell which prefix it holds.
            case 5: return Read((sanguoprotocol.SSMultiCastMessage)value, source);
            // SCViewPositionDiffData at 6, SCViewPlayerRemoveList at 7 and SCViewPlayerAddList at
            // 11 are not contiguous, so related names cannot be found by assuming they share a
            // block of keys.
            case 6: return Read((sanguoprotocol.SCViewPositionDiffData)value, source);
            case 7: return Read((sanguoprotocol.SCViewPlayerRemoveList)value, source);
            // Swapping the labels of 8 and 10 would change how those keys are read. A non-null
            // RemotePlayerInfo sent with key 8 would fail its cast, while a null value would be
            // read by the SCRemotePlayerDetailedInfo reader.
            case 8: return Read((sanguoprotocol.RemotePlayerInfo)value, source);
            // ShrinkedCard sits at 9 between the two remote-player entries. Deleting this case
            // would make key 9 return null while 8 and 10 still read as before, since case labels
            // are independent integers.
            case 9: return Read((sanguoprotocol.ShrinkedCard)value, source);
            case 10: return Read((sanguoprotocol.SCRemotePlayerDetailedInfo)value, source);
            case 11: return Read((sanguoprotocol.SCViewPlayerAddList)value, source);
            case 12: return Read((sanguoprotocol.CSMove)value, source);
            // CSBattle at 13 is followed by SCBattleResult at 14, and that result's nested types
            // take 15 to 17, so these battle entries form the block 13 to 17.
            case 13: return Read((sanguoprotocol.CSBattle)value, source);
            // A nested type is not a subclass of its container, so an Action or Frame instance
            // passed with key 14 fails the cast to SCBattleResult. Such an instance needs key 15
            // or 17.
            case 14: return Read((sanguoprotocol.SCBattleResult)value, source);
            // Nested types get their own keys, taken from the same sequence as top-level types.
            // For example, the action type nested in the battle result is 15, its target detail is
            // 16, and the frame is 17. A nested type therefore has to be registered on its own,
            // separately from the type that contains it.
            case 15: return Read((sanguoprotocol.SCBattleResult.Action)value, source);
            // TargetDetail lies two levels deep, inside Action, but still takes one flat key, 16.
            // Nesting depth adds nothing to the number, and only the cast spells out the full
            // path.
            case 16: return Read((sanguoprotocol.SCBattleResult.Action.TargetDetail)value, source);
            // Frame is nested directly in SCBattleResult but comes after Action's inner type. Keys
            // follow the order of the entries, not the level of nesting: 15, 16, then 17.
            case 17: return Read((sanguoprotocol.SCBattleResult.Frame)value, source);
            // After the three nested entries the table returns to top-level types at 18, leaving
            // no gap for further nested types of SCBattleResult.
            case 18: return Read((sanguoprotocol.SCDataUser)value, source);
            case 19: return Read((sanguoprotocol.SCDataLevels)value, source);
            case 20: return Read((sanguoprotocol.SCDataSoldiresTech)value, source);
            // This nested type also takes a number from the shared sequence, 21, placed right
            // after its containing type at 20. Inserting a type between the two would renumber
            // every key that follows.
            case 21: return Read((sanguoprotocol.SCDataSoldiresTech.OneSoldireTech)value, source);
            // CSTechClean at 22 directly follows the nested type at 21, the same return to
            // top-level types seen at 18.
            case 22: return Read((sanguoprotocol.CSTechClean)value, source);
            case 23: return Read((sanguoprotocol.SCDataTroops)value, source);
            // OneTroop at 24 sits right after its container SCDataTroops at 23, the
            // container-then-nested order also used at 20 and 21.
            case 24: return Read((sanguoprotocol.SCDataTroops.OneTroop)value, source);
            // OneCard at 25 is a top-level type listed before SCDataCards at 26, the reverse of
            // the order at 23 and 24. Position alone does not show which type holds which.
            case 25: return Read((sanguoprotocol.OneCard)value, source);
            case 26: return Read((sanguoprotocol.SCDataCards)value, source);
            // OneMagicWeapon at 27 and SCDataMagicWeapons at 28 repeat the single-then-plural
            // order of 25 and 26.
            case 27: return Read((sanguoprotocol.OneMagicWeapon)value, source);
            case 28: return Read((sanguoprotocol.SCDataMagicWeapons)value, source);
            // SCTopItem at 29 precedes SCTopList at 30 in the same item-then-list order.
            case 29: return Read((sanguoprotocol.SCTopItem)value, source);
            case 30: return Read((sanguoprotocol.SCTopList)value, source);
            case 31: return Read((sanguoprotocol.CSTroopsBuzhenInfo)value, source);
            // The vector2 type nested in CSTroopsBuzhenInfo takes 32 and is a different type from
            // point2 at 0. A point2 value passed with key 32 fails the cast, however alike the two
            // may look.
            case 32: return Read((sanguoprotocol.CSTroopsBuzhenInfo.vector2)value, source);
            case 33: return Read((sanguoprotocol.CSTroopsSetSkillPriority)value, source);
            case 34: return Read((sanguoprotocol.CSTroopsRoleChanged)value, source);
            // CSHeartBeat at 35 goes through the same cast-and-Read step as every other case; only
            // key 167 departs from that pattern.
            case 35: return Read((sanguoprotocol.CSHeartBeat)value, source);
            case 36: return Read((sanguoprotocol.CSTaskFinished)value, source);
            case 37: return Read((sanguoprotocol.SCDataMyTasks)value, source);
            case 38: return Read((sanguoprotocol.CSSoldireTechUpgrade)value, source);
            case 39: return Read((sanguoprotocol.SCDataMyAssets)value, source);
            // Keys 40 to 42 are three CS types in a row with no SC entry between them, so request
            // and response names are not always placed at adjacent keys.
            case 40: return Read((sanguoprotocol.CSCardDecompose)value, source);
            case 41: return Read((sanguoprotocol.CSCardUpgrade)value, source);
            case 42: return Read((sanguoprotocol.CSCardAdvanced)value, source);
            // SCCardAdvSuccessResult at 43 directly follows CSCardAdvanced at 42, one place where
            // a CS and an SC type with related names do sit side by side.
            case 43: return Read((sanguoprotocol.SCCardAdvSuccessResult)value, source);
            case 44: return Read((sanguoprotocol.CSLotteryCard)value, source);
            case 45: return Read((sanguoprotocol.SCLotteryCard)value, source);
            case 46: return Read((sanguoprotocol.CSCardSmritiRequest)value, source);
            case 47: return Read((sanguoprotocol.CSCardAdvStarRequest)value, source);
            case 48: return Read((sanguoprotocol.CSCardCompoundRequest)value, source);
            // CSCreateChar at 49 and SCCreateCharResult at 50 form another adjacent CS and SC
            // pair.
            case 49: return Read((sanguoprotocol.CSCreateChar)value, source);
            case 50: return Read((sanguoprotocol.SCCreateCharResult)value, source);
            case 51: return Read((sanguoprotocol.CSPickFirstCard)value, source);
            case 52: return Read((sanguoprotocol.CSReqShopBuy)value, source);
            case 53: return Read((sanguoprotocol.SCShopCardData)value, source);
            case 54: return Read((sanguoprotocol.SCRechargeReward)value, source);
            case 55: return Read((sanguoprotocol.SCDataGuide)value, source);
            case 56: return Read((sanguoprotocol.CSFinishGuide)value, source);
            case 57: return Read((sanguoprotocol.SCTuituRewardAsset)value, source);
            case 58: return Read((sanguoprotocol.CSDailyFreeDiamond)value, source);
            case 59: return Read((sanguoprotocol.CSAdventureRequest)value, source);
            case 60: return Read((sanguoprotocol.SCAdventureResult)value, source);
            // SCTimeAdventureInit at 61 has its nested OneTimeAdventure at 62, and
            // SCAdventureArchive at 63 has its nested SCOneTimeAdventure at 64, giving two
            // container-then-nested pairs back to back.
            case 61: return Read((sanguoprotocol.SCTimeAdventureInit)value, source);
            case 62: return Read((sanguoprotocol.SCTimeAdventureInit.OneTimeAdventure)value, source);
            case 63: return Read((sanguoprotocol.SCAdventureArchive)value, source);
            // OneTimeAdventure at 62 and SCOneTimeAdventure at 64 have similar names but different
            // containers and keys. An instance of one passed with the other's key fails the cast.
            case 64: return Read((sanguoprotocol.SCAdventureArchive.SCOneTimeAdventure)value, source);
            case 65: return Read((sanguoprotocol.CSOpenResUnit)value, source);
            // CSOpenResUnit at 65, CSHarvestResUnit at 66 and CSSetResUnitAttribute at 67 are
            // top-level types, separate from the ResUnit nested type at 74, which has its own key.
            case 66: return Read((sanguoprotocol.CSHarvestResUnit)value, source);
            case 67: return Read((sanguoprotocol.CSSetResUnitAttribute)value, source);
            // ResTaskCard at 68 precedes ResTask at 69, and the three CS types at 70 to 72 keep
            // the ResTask-named entries within keys 68 to 72.
            case 68: return Read((sanguoprotocol.ResTaskCard)value, source);
            case 69: return Read((sanguoprotocol.ResTask)value, source);
            case 70: return Read((sanguoprotocol.CSStartResTask)value, source);
            case 71: return Read((sanguoprotocol.CSFinishResTask)value, source);
            case 72: return Read((sanguoprotocol.CSRefreshResTask)value, source);
            case 73: return Read((sanguoprotocol.SCResourceProduceAsset)value, source);
            // The cast names SCResourceProduceAsset.ResUnit in full, so a type called ResUnit
            // declared anywhere else would not pass it.
            case 74: return Read((sanguoprotocol.SCResourceProduceAsset.ResUnit)value, source);
            case 75: return Read((sanguoprotocol.LimitAsset)value, source);
            case 76: return Read((sanguoprotocol.EnemyItem)value, source);
            case 77: return Read((sanguoprotocol.EnemyAsset)value, source);
            // SSResProduceEnemyMsg at 78 follows EnemyItem at 76 and EnemyAsset at 77, another SS
            // type placed in a run of other prefixes.
            case 78: return Read((sanguoprotocol.SSResProduceEnemyMsg)value, source);
            case 79: return Read((sanguoprotocol.ReservedDataAsset)value, source);
            case 80: return Read((sanguoprotocol.ChallengeDataNode)value, source);
            case 81: return Read((sanguoprotocol.ChallengeDataAsset)value, source);
            case 82: return Read((sanguoprotocol.CSChallengeIndex)value, source);
            // CSPvPFindTarget at 83 and the four entries after it up to 87 write PvP with
            // different capitals. The cast is by exact type, so each key stays bound to the name
            // as written here.
            case 83: return Read((sanguoprotocol.CSPvPFindTarget)value, source);
            case 84: return Read((sanguoprotocol.SCPVPBattleRankInfo)value, source);
            case 85: return Read((sanguoprotocol.SPvPWarriorInfo)value, source);
            case 86: return Read((sanguoprotocol.SCPvpPlunderInfo)value, source);
            case 87: return Read((sanguoprotocol.SCPvPInfo)value, source);
            case 88: return Read((sanguoprotocol.CSStartPvP)value, source);
            case 89: return Read((sanguoprotocol.GameEvent)value, source);
            case 90: return Read((sanguoprotocol.WarriorDesc)value, source);
            case 91: return Read((sanguoprotocol.EquipGrowth)value, source);
            case 92: return Read((sanguoprotocol.EquipDesc)value, source);
            case 93: return Read((sanguoprotocol.DamageParams)value, source);
            case 94: return Read((sanguoprotocol.SkillDesc)value, source);
            case 95: return Read((sanguoprotocol.SkillDescList)value, source);
            // Path at 96 is followed by PathList at 97, the same singular-then-List order as
            // SkillDesc at 94 and SkillDescList at 95.
            case 96: return Read((sanguoprotocol.Path)value, source);
            case 97: return Read((sanguoprotocol.PathList)value, source);
            case 98: return Read((sanguoprotocol.MiliRestraint)value, source);
            case 99: return Read((sanguoprotocol.SpecialAttack)value, source);
            // Keys 100, 102 and 104 each name a nested type called Item, inside SpecialAttack,
            // Zhanfa and SkillCastQueue. They are three distinct types, so a SpecialAttack.Item
            // passed with key 102 fails the cast.
            case 100: return Read((sanguoprotocol.SpecialAttack.Item)value, source);
            case 101: return Read((sanguoprotocol.Zhanfa)value, source);
            // Each Item is listed right after its container: 99 then 100, 101 then 102, 103 then
            // 104.
            case 102: return Read((sanguoprotocol.Zhanfa.Item)value, source);
            case 103: return Read((sanguoprotocol.SkillCastQueue)value, source);
            case 104: return Read((sanguoprotocol.SkillCastQueue.Item)value, source);
            case 105: return Read((sanguoprotocol.TechRestraint)value, source);
            // BattleTroop at 106 and BattleData at 107 are separate types from TroopData at 402
            // and CCBattleData at 383. Similar names do not share a key.
            case 106: return Read((sanguoprotocol.BattleTroop)value, source);
            case 107: return Read((sanguoprotocol.BattleData)value, source);
            // Keys 108 to 113 alternate an Equipment Data type and an Equipment Asset type, and
            // EquipmentResourceAsset at 114 has no Data type before it.
            case 108: return Read((sanguoprotocol.EquipmentAssetData)value, source);
            case 109: return Read((sanguoprotocol.EquipmentAsset)value, source);
            case 110: return Read((sanguoprotocol.EquipmentDeployData)value, source);
            case 111: return Read((sanguoprotocol.EquipmentDeployAsset)value, source);
            case 112: return Read((sanguoprotocol.EquipmentActivityData)value, source);
            case 113: return Read((sanguoprotocol.EquipmentActivityAsset)value, source);
            case 114: return Read((sanguoprotocol.EquipmentResourceAsset)value, source);
            case 115: return Read((sanguoprotocol.TroopAbstract)value, source);
            case 116: return Read((sanguoprotocol.BattleAbstract)value, source);
            case 117: return Read((sanguoprotocol.PVPRegister)value, source);
            case 118: return Read((sanguoprotocol.BattleInfo)value, source);
            case 119: return Read((sanguoprotocol.GlobalPVPBattleBase)value, source);
            case 120: return Read((sanguoprotocol.PVPBattlePlunderInfo)value, source);
            case 121: return Read((sanguoprotocol.GlobalPVPBattleInfo)value, source);
            case 122: return Read((sanguoprotocol.GlobalPVPBattleResult)value, source);
            case 123: return Read((sanguoprotocol.CSReqBuyGoods)value, source);
            case 124: return Read((sanguoprotocol.SCRltBuyGoods)value, source);
            // GMCommand at 125 is far from the other GM-prefixed types, which begin at 152, so GM
            // names do not all share one block of keys.
            case 125: return Read((sanguoprotocol.GMCommand)value, source);
            // ActivityPlayerData at 126 and ActivityAsset at 127 use the Data-then-Asset order,
            // and AccumulationActivityPlayerData at 128 and AccumulationActivityAsset at 129
            // repeat it.
            case 126: return Read((sanguoprotocol.ActivityPlayerData)value, source);
            case 127: return Read((sanguoprotocol.ActivityAsset)value, source);
            case 128: return Read((sanguoprotocol.AccumulationActivityPlayerData)value, source);
            case 129: return Read((sanguoprotocol.AccumulationActivityAsset)value, source);
            case 130: return Read((sanguoprotocol.ActivityInfoData)value, source);
            case 131: return Read((sanguoprotocol.ActivityInfo)value, source);
            case 132: return Read((sanguoprotocol.OneAttachment)value, source);
            case 133: return Read((sanguoprotocol.MailForm)value, source);
            case 134: return Read((sanguoprotocol.OneMailAsset)value, source);
            case 135: return Read((sanguoprotocol.MailAssets)value, source);
            // MailData at 136 and MailDataList at 137 repeat the singular-then-List order seen at
            // 96 and 97.
            case 136: return Read((sanguoprotocol.MailData)value, source);
            case 137: return Read((sanguoprotocol.MailDataList)value, source);
            case 138: return Read((sanguoprotocol.MailRewards)value, source);
            case 139: return Read((sanguoprotocol.FriendData)value, source);
            case 140: return Read((sanguoprotocol.FriendAesst)value, source);
            case 141: return Read((sanguoprotocol.FriendReqList)value, source);
            case 142: return Read((sanguoprotocol.InviteAesst)value, source);
            case 143: return Read((sanguoprotocol.ArenaAesst)value, source);
            case 144: return Read((sanguoprotocol.ArenaBattleInfo)value, source);
            case 145: return Read((sanguoprotocol.ArenaTotalRankData)value, source);
            case 146: return Read((sanguoprotocol.ArenaTotalRank)value, source);
            case 147: return Read((sanguoprotocol.ArenaBattleInfoData)value, source);
            case 148: return Read((sanguoprotocol.ArenaBattleRecordInfo)value, source);
            // ClientInfo at 149, ClientIdentifyInfo at 150 and IdentifyInfo at 151 share parts of
            // their names, but each has its own key and none passes another's cast.
            case 149: return Read((sanguoprotocol.ClientInfo)value, source);
            case 150: return Read((sanguoprotocol.ClientIdentifyInfo)value, source);
            case 151: return Read((sanguoprotocol.IdentifyInfo)value, source);
            // GMLoginRequest at 152 begins a GM-prefixed run up to 172. The exceptions are
            // GameConnectGMRequest at 157 and the uncast entry at 167.
            case 152: return Read((sanguoprotocol.GMLoginRequest)value, source);
            case 153: return Read((sanguoprotocol.GMCharSet)value, source);
            case 154: return Read((sanguoprotocol.GMLoginResult)value, source);
            case 155: return Read((sanguoprotocol.GMClientUpdateRequest)value, source);
            case 156: return Read((sanguoprotocol.GMServerUpdateResult)value, source);
            case 157: return Read((sanguoprotocol.GameConnectGMRequest)value, source);
            // GMMailFileCreate at 158, GMMailFileData at 159 and GMMailFileEnd at 160 are three
            // separate types in a row, and each is read only under its own key.
            case 158: return Read((sanguoprotocol.GMMailFileCreate)value, source);
            case 159: return Read((sanguoprotocol.GMMailFileData)value, source);
            case 160: return Read((sanguoprotocol.GMMailFileEnd)value, source);
            case 161: return Read((sanguoprotocol.GMDealResult)value, source);
            // GMPlayerCardQuery at 162 and its result type at 163 put the query before the result,
            // as the diamond pair at 164 and 165 does.
            case 162: return Read((sanguoprotocol.GMPlayerCardQuery)value, source);
            case 163: return Read((sanguoprotocol.GMPlayerCardQueryResult)value, source);
            case 164: return Read((sanguoprotocol.GMPlayerDiamondQuery)value, source);
            // GMPlayerDiamondQueryResult at 165 contains the nested type at 166. An instance of
            // the nested type passed with 165 fails this cast.
            case 165: return Read((sanguoprotocol.GMPlayerDiamondQueryResult)value, source);
            // This nested result type takes key 166, placed right before 167, the key that is
            // handled differently.
            case 166: return Read((sanguoprotocol.GMPlayerDiamondQueryResult.GMOnePlayerDiamondQueryResult)value, source);
            // Key 167 is the only key that is not sent to the cast-and-Read pattern. The value is
            // passed on uncast, so any type check for this key happens inside ReadEPlayerAssetType
            // rather than here. Keep this branch as it is when regenerating or editing the table,
            // because changing it to the common pattern changes how key 167 is read.
            case 167: return ReadEPlayerAssetType(value, source);
            // From here the common pattern resumes, and the numbering continues with no gap after
            // 167.
            case 168: return Read((sanguoprotocol.GMPlayerAssetQuery)value, source);
            // GMPlayerAssetQuery at 168 and GMPlayerAssetQueryResult at 169 repeat the query,
            // result and nested-type order of the diamond entries at 164 to 166.
            case 169: return Read((sanguoprotocol.GMPlayerAssetQueryResult)value, source);
            // A nested type again takes its own key, 170, right after its container at 169.
            case 170: return Read((sanguoprotocol.GMPlayerAssetQueryResult.GMOnePlayerAsset)value, source);
            // GMPlatformAccountQuery at 171 and its result at 172 close the GM run, and no nested
            // type follows this result.
            case 171: return Read((sanguoprotocol.GMPlatformAccountQuery)value, source);
            case 172: return Read((sanguoprotocol.GMPlatformAccountQueryResult)value, source);
            // Keys 173 to 177 hold the SCYellowBattle types. SCYellowBattleOneNotice at 176
            // precedes SCYellowBattleNotices at 177 in the single-then-plural order.
            case 173: return Read((sanguoprotocol.SCYellowBattlePlayerRecord)value, source);
            case 174: return Read((sanguoprotocol.SCYellowBattleActivityInfo)value, source);
            case 175: return Read((sanguoprotocol.SCYellowBattlePlayerInfo)value, source);
            case 176: return Read((sanguoprotocol.SCYellowBattleOneNotice)value, source);
            case 177: return Read((sanguoprotocol.SCYellowBattleNotices)value, source);
            case 178: return Read((sanguoprotocol.ChatItem)value, source);
            case 179: return Read((sanguoprotocol.ChatMsg)value, source);
            // SingleCard at 180 and CardAttr at 181 are separate from ShrinkedCard at 9 and
            // OneCard at 25. Each card-named type is bound to its own key.
            case 180: return Read((sanguoprotocol.SingleCard)value, source);
            case 181: return Read((sanguoprotocol.CardAttr)value, source);
            case 182: return Read((sanguoprotocol.CSCharActive)value, source);
            case 183: return Read((sanguoprotocol.SCPositionAsset)value, source);
            case 184: return Read((sanguoprotocol.SCRechargeBackAsset)value, source);
            // SCLunaCardData at 185 and SCLunaCardAsset at 186 keep the Data-then-Asset order of
            // 126 and 127.
            case 185: return Read((sanguoprotocol.SCLunaCardData)value, source);
            case 186: return Read((sanguoprotocol.SCLunaCardAsset)value, source);
            case 187: return Read((sanguoprotocol.SCGiftPackageItem)value, source);
            // SCGiftPackgeAsset at 188 follows SCGiftPackageItem at 187. Both are distinct from
            // the GiftPackage types at 395 to 397.
            case 188: return Read((sanguoprotocol.SCGiftPackgeAsset)value, source);
            // RepeatBattleResult at 189 and RepeatBattleResultList at 190 parallel
            // RepeatChallengeResult and RepeatChallengeResultList at 251 and 252. All four have
            // separate keys.
            case 189: return Read((sanguoprotocol.RepeatBattleResult)value, source);
            case 190: return Read((sanguoprotocol.RepeatBattleResultList)value, source);
            case 191: return Read((sanguoprotocol.GuildApplicantInfo)value, source);
            case 192: return Read((sanguoprotocol.GuildDetailInfo)value, source);
            case 193: return Read((sanguoprotocol.GuildMemberInfo)value, source);
            case 194: return Read((sanguoprotocol.GuildNewsInfo)value, source);
            case 195: return Read((sanguoprotocol.SCGuildList)value, source);
            // CSReqCreateGuild at 196 and SCCreateGuild at 197 open a run up to 225 in which many
            // CSReq types are followed by the SC type with the matching ending. For example, 224
            // CSReqModifyGuildName is followed by 225 SCModifyGuildName.
            case 196: return Read((sanguoprotocol.CSReqCreateGuild)value, source);
            case 197: return Read((sanguoprotocol.SCCreateGuild)value, source);
            case 198: return Read((sanguoprotocol.CSReqApplyGuild)value, source);
            case 199: return Read((sanguoprotocol.SCApplyGuild)value, source);
            case 200: return Read((sanguoprotocol.SCGuildBaseInfo)value, source);
            case 201: return Read((sanguoprotocol.SCReqGuildMemberList)value, source);
            case 202: return Read((sanguoprotocol.CSReqDonateToGuild)value, source);
            case 203: return Read((sanguoprotocol.SCDonateToGuild)value, source);
            // SCQuitGuild at 204 and SCDismissGuild at 207 have no CSReq entry before them, so the
            // pairing in this run is not complete.
            case 204: return Read((sanguoprotocol.SCQuitGuild)value, source);
            case 205: return Read((sanguoprotocol.CSReqModifyGuildDesc)value, source);
            case 206: return Read((sanguoprotocol.SCModifyGuildDesc)value, source);
            case 207: return Read((sanguoprotocol.SCDismissGuild)value, source);
            // CSReqPassGuildApplicant at 208 and CSReqKickoffGuildMember at 212 stand alone, with
            // no SC type of matching ending after them.
            case 208: return Read((sanguoprotocol.CSReqPassGuildApplicant)value, source);
            case 209: return Read((sanguoprotocol.SCGetGuildTech)value, source);
            case 210: return Read((sanguoprotocol.CSReqVisitGuildMember)value, source);
            case 211: return Read((sanguoprotocol.SCVisitGuildMember)value, source);
            case 212: return Read((sanguoprotocol.CSReqKickoffGuildMember)value, source);
            case 213: return Read((sanguoprotocol.CSReqViceMasterTitleChange)value, source);
            case 214: return Read((sanguoprotocol.SCViceMasterTitleChange)value, source);
            case 215: return Read((sanguoprotocol.SCGuildActivityInfo)value, source);
            case 216: return Read((sanguoprotocol.SCGainRewardJubaopen)value, source);
            case 217: return Read((sanguoprotocol.SCReqGuildApplicants)value, source);
            case 218: return Read((sanguoprotocol.SCReqGuildNews)value, source);
            // SCGuildMemberInfo at 219 is a different type from GuildMemberInfo at 193. Each has
            // its own key, and neither cast accepts the other.
            case 219: return Read((sanguoprotocol.SCGuildMemberInfo)value, source);
            case 220: return Read((sanguoprotocol.CSReqModifyGuildNotice)value, source);
            case 221: return Read((sanguoprotocol.SCModifyGuildNotice)value, source);
            case 222: return Read((sanguoprotocol.CSReqModifyGuildLabels)value, source);
            case 223: return Read((sanguoprotocol.SCModifyGuildLabels)value, source);
            // CSReqModifyGuildName at 224 and SCModifyGuildName at 225 close this run with a
            // CS-then-SC pair, the same order as 220 to 223.
            case 224: return Read((sanguoprotocol.CSReqModifyGuildName)value, source);
            case 225: return Read((sanguoprotocol.SCModifyGuildName)value, source);
            case 226: return Read((sanguoprotocol.CompetitorData)value, source);
            case 227: return Read((sanguoprotocol.CompetitorInfo)value, source);
            case 228: return Read((sanguoprotocol.CompetitorTeamMember)value, source);
            case 229: return Read((sanguoprotocol.CompetitorTeam)value, source);
            case 230: return Read((sanguoprotocol.CompetitorTeamInfo)value, source);
            // GuildHuangjinRankingNode at 231 precedes SCGuildHuangjinRankingInfo at 232, so the
            // node type comes before the type named after it.
            case 231: return Read((sanguoprotocol.GuildHuangjinRankingNode)value, source);
            case 232: return Read((sanguoprotocol.SCGuildHuangjinRankingInfo)value, source);
            case 233: return Read((sanguoprotocol.AccreditCardRequestNode)value, source);
            case 234: return Read((sanguoprotocol.CSReqAccreditCard)value, source);
            case 235: return Read((sanguoprotocol.AccreditCardNode)value, source);
            case 236: return Read((sanguoprotocol.AccreditMapNode)value, source);
            case 237: return Read((sanguoprotocol.SCAccreditCardInfo)value, source);
            case 238: return Read((sanguoprotocol.CSReqCompleteEvent)value, source);
            case 239: return Read((sanguoprotocol.SCNotifyEventShow)value, source);
            case 240: return Read((sanguoprotocol.CSReqGetCompleteEventRewards)value, source);
            case 241: return Read((sanguoprotocol.SCAccreditEventList)value, source);
            case 242: return Read((sanguoprotocol.AccreditBatchRewardUnit)value, source);
            case 243: return Read((sanguoprotocol.SCAccreditBatchCompleteEvents)value, source);
            // Keys 244 to 250 hold the card-transfer entries. CardTransferBloodRankingNode at 246
            // precedes the ranking list at 247, and SCHammerBeat at 249 separates
            // CardTransferBloodNode at 248 from the feed list at 250.
            case 244: return Read((sanguoprotocol.SCCardTransferInfo)value, source);
            case 245: return Read((sanguoprotocol.SCTransferCardToBlood)value, source);
            case 246: return Read((sanguoprotocol.CardTransferBloodRankingNode)value, source);
            case 247: return Read((sanguoprotocol.SCCardTransferBloodRankingList)value, source);
            case 248: return Read((sanguoprotocol.CardTransferBloodNode)value, source);
            case 249: return Read((sanguoprotocol.SCHammerBeat)value, source);
            case 250: return Read((sanguoprotocol.SCCardTransferBloodFeedList)value, source);
            case 251: return Read((sanguoprotocol.RepeatChallengeResult)value, source);
            case 252: return Read((sanguoprotocol.RepeatChallengeResultList)value, source);
            case 253: return Read((sanguoprotocol.GuildWarBidSimpleNode)value, source);
            case 254: return Read((sanguoprotocol.GuildWarBidFeedNode)value, source);
            case 255: return Read((sanguoprotocol.SCGetAllGuildWarBidInfo)value, source);
            case 256: return Read((sanguoprotocol.CSReqBidForGuildWar)value, source);
            case 257: return Read((sanguoprotocol.SCBidForGuildWar)value, source);
            // BuildingPlayerNode at 258 and GlobalWarBuildingPlayerNode at 327 are separate types
            // with separate keys. Many guild-war names reappear from 327 on with a GlobalWar
            // prefix, and a value of one never passes the other's cast.
            case 258: return Read((sanguoprotocol.BuildingPlayerNode)value, source);
            case 259: return Read((sanguoprotocol.GuildWarPlayerState)value, source);
            case 260: return Read((sanguoprotocol.GuildWarGuildSimpleInfo)value, source);
            case 261: return Read((sanguoprotocol.GuildWarPairNode)value, source);
            case 262: return Read((sanguoprotocol.BuildingConquereState)value, source);
            case 263: return Read((sanguoprotocol.BuildingStateNode)value, source);
            case 264: return Read((sanguoprotocol.GuildWarGlobalInfo)value, source);
            case 265: return Read((sanguoprotocol.BuildingBattlePairNode)value, source);
            case 266: return Read((sanguoprotocol.GuildWarSingleServerGuilds)value, source);
            case 267: return Read((sanguoprotocol.SCGroupServerGuilds)value, source);
            case 268: return Read((sanguoprotocol.CSReqGlobalGuildInfo)value, source);
            case 269: return Read((sanguoprotocol.SCGlobalGuildInfo)value, source);
            case 270: return Read((sanguoprotocol.GuildWarRoundPairNode)value, source);
            case 271: return Read((sanguoprotocol.GuildWarMasterCmdNode)value, source);
            case 272: return Read((sanguoprotocol.CSReqGuildWarInfo)value, source);
            case 273: return Read((sanguoprotocol.SCGuildWarInfo)value, source);
            case 274: return Read((sanguoprotocol.CSReqGuildWarPairInfo)value, source);
            case 275: return Read((sanguoprotocol.SCGuildWarPairInfo)value, source);
            case 276: return Read((sanguoprotocol.CSReqGuildWarGuildBattleInfo)value, source);
            // GuildWarBattleRlt at 277 sits between CSReqGuildWarGuildBattleInfo at 276 and
            // SCGuildWarGuildBattleInfo at 278, so even a CS and SC pair with matching endings is
            // not always adjacent.
            case 277: return Read((sanguoprotocol.GuildWarBattleRlt)value, source);
            case 278: return Read((sanguoprotocol.SCGuildWarGuildBattleInfo)value, source);
            case 279: return Read((sanguoprotocol.GuildWarGuildScore)value, source);
            // SCGuildWarGlobalGuildRanking at 280 and SCGuildWarGlobalPlayerRanking at 282 each
            // follow a score type, at 279 and 281.
            case 280: return Read((sanguoprotocol.SCGuildWarGlobalGuildRanking)value, source);
            case 281: return Read((sanguoprotocol.GuildWarPlayerScore)value, source);
            case 282: return Read((sanguoprotocol.SCGuildWarGlobalPlayerRanking)value, source);
            // CSReqGuildWarAct at 283 and SSReqGuildWarAct at 300 differ only in prefix, yet they
            // are separate types read under separate keys.
            case 283: return Read((sanguoprotocol.CSReqGuildWarAct)value, source);
            case 284: return Read((sanguoprotocol.SCViewBuilding)value, source);
            // Keys on the SS-prefixed types are numbered in the same sequence as the CS and SC
            // types. All of them go through this one switch, so the number alone decides the
            // reader, whichever direction the message travels.
            case 285: return Read((sanguoprotocol.CSReqGuildWarRoundGuildPlayerRanking)value, source);
            case 286: return Read((sanguoprotocol.SCGuildWarRoundGuildPlayerRanking)value, source);
            case 287: return Read((sanguoprotocol.CSReqGuildWarRoundGlobalPlayerRanking)value, source);
            case 288: return Read((sanguoprotocol.SCGuildWarRoundGlobalPlayerRanking)value, source);
            // GuildWarBattleFeed at 289 precedes its CSReq type at 290 and SC type at 291.
            // GlobalWarBattleFeed and its two request and response types at 340 to 342 repeat the
            // same order.
            case 289: return Read((sanguoprotocol.GuildWarBattleFeed)value, source);
            case 290: return Read((sanguoprotocol.CSReqGuildWarBattleFeed)value, source);
            case 291: return Read((sanguoprotocol.SCGuildWarBattleFeed)value, source);
            // Keys 292 to 297 hold SCNotify types and keys 301 to 306 SSNotify types with matching
            // endings. For example, SCNotifyBuildingState at 294 and SSNotifyBuildingState at 301
            // go to different readers.
            case 292: return Read((sanguoprotocol.SCNotifyPlayerBattle)value, source);
            case 293: return Read((sanguoprotocol.SCNotifyBuildingConquereState)value, source);
            case 294: return Read((sanguoprotocol.SCNotifyBuildingState)value, source);
            case 295: return Read((sanguoprotocol.SCNotifyGuildWarPlayerState)value, source);
            case 296: return Read((sanguoprotocol.SCNotifyGuildWarStage)value, source);
            case 297: return Read((sanguoprotocol.SCNotifyGuildWarBattleRlt)value, source);
            // CSReqGuildWarMasterCmd at 298 and SCGuildWarMasterCmd at 299 follow the
            // CSReq-then-SC order. GuildWarMasterCmdNode at 271 is a separate type.
            case 298: return Read((sanguoprotocol.CSReqGuildWarMasterCmd)value, source);
            case 299: return Read((sanguoprotocol.SCGuildWarMasterCmd)value, source);
            case 300: return Read((sanguoprotocol.SSReqGuildWarAct)value, source);
            case 301: return Read((sanguoprotocol.SSNotifyBuildingState)value, source);
            case 302: return Read((sanguoprotocol.SSNotifyGuildWarPlayerState)value, source);
            case 303: return Read((sanguoprotocol.SSNotifyGuildWarStage)value, source);
            case 304: return Read((sanguoprotocol.SSNotifyPlayerBattle)value, source);
            case 305: return Read((sanguoprotocol.SSNotifyBuildingConquereState)value, source);
            case 306: return Read((sanguoprotocol.SSNotifyGuildWarBattleRlt)value, source);
            // GuildWarGuildRanking at 307 is the only entry from 300 to 311 without an SS prefix.
            case 307: return Read((sanguoprotocol.GuildWarGuildRanking)value, source);
            case 308: return Read((sanguoprotocol.SSNotifyGuildWarRanking)value, source);
            case 309: return Read((sanguoprotocol.SSNotifyGuildWarBattleFeed)value, source);
            // SSReqBuyBattleCount at 310 and SSReqClearTiredLayer at 311 close the SS run.
            // Similarly named global types take 360 and 361.
            case 310: return Read((sanguoprotocol.SSReqBuyBattleCount)value, source);
            case 311: return Read((sanguoprotocol.SSReqClearTiredLayer)value, source);
            // GlobalWarRoomInfo at 312 and GlobalWarRoomMemberInfo at 313 are separate from
            // GlobalRoomList at 314 and GlobalRoomMemberList at 317, so list types are not always
            // next to the types named like their items.
            case 312: return Read((sanguoprotocol.GlobalWarRoomInfo)value, source);
            case 313: return Read((sanguoprotocol.GlobalWarRoomMemberInfo)value, source);
            case 314: return Read((sanguoprotocol.GlobalRoomList)value, source);
            case 315: return Read((sanguoprotocol.SCGlobalGetAllPreparingRooms)value, source);
            case 316: return Read((sanguoprotocol.SCGlobalGetAllInviteList)value, source);
            case 317: return Read((sanguoprotocol.GlobalRoomMemberList)value, source);
            case 318: return Read((sanguoprotocol.SCNotifyGlobalRoomInfo)value, source);
            case 319: return Read((sanguoprotocol.CSReqGlobalAddToRoom)value, source);
            case 320: return Read((sanguoprotocol.CSReqGlobalKickOffFromRoom)value, source);
            case 321: return Read((sanguoprotocol.CSReqGlobalInviteToRoom)value, source);
            case 322: return Read((sanguoprotocol.CSReqGlobalAnswerToEnterRoom)value, source);
            case 323: return Read((sanguoprotocol.CSReqGlobalChangeMaster)value, source);
            // SSReqGlobalGoMatching at 324, SSReqGlobalCancelMatching at 325 and
            // SSGlobalCancelMatching at 326 are three SS types in a row. The last two differ only
            // by Req and still take separate keys.
            case 324: return Read((sanguoprotocol.SSReqGlobalGoMatching)value, source);
            case 325: return Read((sanguoprotocol.SSReqGlobalCancelMatching)value, source);
            case 326: return Read((sanguoprotocol.SSGlobalCancelMatching)value, source);
            case 327: return Read((sanguoprotocol.GlobalWarBuildingPlayerNode)value, source);
            case 328: return Read((sanguoprotocol.GlobalWarPlayerState)value, source);
            case 329: return Read((sanguoprotocol.GlobalWarRoomSimpleInfo)value, source);
            case 330: return Read((sanguoprotocol.GlobalWarPairNode)value, source);
            case 331: return Read((sanguoprotocol.GlobalWarBuildingConquereState)value, source);
            case 332: return Read((sanguoprotocol.GlobalWarBuildingStateNode)value, source);
            case 333: return Read((sanguoprotocol.GlobalWarBuildingBattlePairNode)value, source);
            case 334: return Read((sanguoprotocol.GlobalWarMasterCmdNode)value, source);
            case 335: return Read((sanguoprotocol.SCGlobalWarInfo)value, source);
            case 336: return Read((sanguoprotocol.GlobalWarPlayerScore)value, source);
            case 337: return Read((sanguoprotocol.SCGlobalWarPlayerRanking)value, source);
            case 338: return Read((sanguoprotocol.CSReqGlobalWarAct)value, source);
            case 339: return Read((sanguoprotocol.SCGlobalWarViewBuilding)value, source);
            case 340: return Read((sanguoprotocol.GlobalWarBattleFeed)value, source);
            case 341: return Read((sanguoprotocol.CSReqGlobalWarBattleFeed)value, source);
            case 342: return Read((sanguoprotocol.SCGlobalWarBattleFeed)value, source);
            // The SCGlobalWarNotify types at 343 to 348 and the SSGlobalWarNotify types at 352 to
            // 356 and 358 to 359 repeat the split between the SCNotify and SSNotify types at 292
            // to 306.
            case 343: return Read((sanguoprotocol.SCGlobalWarNotifyPlayerBattle)value, source);
            case 344: return Read((sanguoprotocol.SCGlobalWarNotifyBuildingConquereState)value, source);
            case 345: return Read((sanguoprotocol.SCGlobalWarNotifyBuildingState)value, source);
            case 346: return Read((sanguoprotocol.SCGlobalWarNotifyPlayerState)value, source);
            case 347: return Read((sanguoprotocol.SCGlobalWarNotifyStage)value, source);
            case 348: return Read((sanguoprotocol.SCGlobalWarNotifyBattleRlt)value, source);
            case 349: return Read((sanguoprotocol.CSReqGlobalWarMasterCmd)value, source);
            case 350: return Read((sanguoprotocol.SCGlobalWarMasterCmd)value, source);
            case 351: return Read((sanguoprotocol.SSReqGlobalWarAct)value, source);
            case 352: return Read((sanguoprotocol.SSGlobalWarNotifyBuildingState)value, source);
            case 353: return Read((sanguoprotocol.SSGlobalWarNotifyPlayerState)value, source);
            case 354: return Read((sanguoprotocol.SSGlobalWarNotifyStage)value, source);
            case 355: return Read((sanguoprotocol.SSGlobalWarNotifyPlayerBattle)value, source);
            case 356: return Read((sanguoprotocol.SSGlobalWarNotifyBuildingConquereState)value, source);
            // GlobalWarPlayerBattleRltNode at 357 is the only entry from 352 to 359 without an SS
            // prefix.
            case 357: return Read((sanguoprotocol.GlobalWarPlayerBattleRltNode)value, source);
            case 358: return Read((sanguoprotocol.SSGlobalWarNotifyBattleRlt)value, source);
            case 359: return Read((sanguoprotocol.SSGlobalWarNotifyBattleFeed)value, source);
            case 360: return Read((sanguoprotocol.SSReqGlobalWarBuyBattleCount)value, source);
            case 361: return Read((sanguoprotocol.SSReqGlobalWarCLearTiredLayer)value, source);
            // SSReqGlobalWarMasterCmd at 362 and SSGlobalWarMasterCmd at 363 differ only by Req,
            // like 325 and 326. A value of one fails the other's cast.
            case 362: return Read((sanguoprotocol.SSReqGlobalWarMasterCmd)value, source);
            case 363: return Read((sanguoprotocol.SSGlobalWarMasterCmd)value, source);
            // SCGlobalWarNotifyOpenFlag at 364 and SSGlobalWarNotifyOpenFlag at 365 share every
            // part of their names but the prefix, and they still take separate keys.
            case 364: return Read((sanguoprotocol.SCGlobalWarNotifyOpenFlag)value, source);
            case 365: return Read((sanguoprotocol.SSGlobalWarNotifyOpenFlag)value, source);
            case 366: return Read((sanguoprotocol.SCGlobalWarCanInvitedFriendList)value, source);
            // The CC-prefixed types continue the same sequence without restarting, so their keys,
            // 367 to 383, depend on every earlier entry keeping its number.
            case 367: return Read((sanguoprotocol.CCSelfBRecord)value, source);
            // CCSelfBRecordList at 368 follows CCSelfBRecord at 367 in the singular-then-List
            // order.
            case 368: return Read((sanguoprotocol.CCSelfBRecordList)value, source);
            case 369: return Read((sanguoprotocol.CCPlayerbackAttacker)value, source);
            // CCPlaybackItem at 370 precedes CCPlayback at 371, the item-then-container order of
            // 29 and 30.
            case 370: return Read((sanguoprotocol.CCPlaybackItem)value, source);
            case 371: return Read((sanguoprotocol.CCPlayback)value, source);
            case 372: return Read((sanguoprotocol.CCPlayer)value, source);
            case 373: return Read((sanguoprotocol.CCCity)value, source);
            case 374: return Read((sanguoprotocol.CCMoveTeam)value, source);
            // CCGuildFlag at 375 and CCGuildFlags at 381 differ by one letter and lie six keys
            // apart. A CCGuildFlag instance passed with 381 fails the cast.
            case 375: return Read((sanguoprotocol.CCGuildFlag)value, source);
            case 376: return Read((sanguoprotocol.CCDisbandTeam)value, source);
            case 377: return Read((sanguoprotocol.CCFinalRewardInfo)value, source);
            case 378: return Read((sanguoprotocol.CCAutoBuyBingli)value, source);
            case 379: return Read((sanguoprotocol.CCRaoxiInfo)value, source);
            case 380: return Read((sanguoprotocol.CCGroupInfo)value, source);
            case 381: return Read((sanguoprotocol.CCGuildFlags)value, source);
            // CCBattleCreature at 382 and CCBattleData at 383 end the CC run. CCBattleData is
            // distinct from BattleData at 107.
            case 382: return Read((sanguoprotocol.CCBattleCreature)value, source);
            case 383: return Read((sanguoprotocol.CCBattleData)value, source);
            // SCGetGuildMsg at 384 resumes guild-named types after the CC run. The entries at 384
            // to 390 lie far from the guild entries at 191 to 225.
            case 384: return Read((sanguoprotocol.SCGetGuildMsg)value, source);
            case 385: return Read((sanguoprotocol.CSReqModifyGuildMsg)value, source);
            case 386: return Read((sanguoprotocol.SCModifyGuildMsg)value, source);
            // GuildMemberMsgNode at 387 precedes SCGetGuildMemberMsg at 388, so the node comes
            // before the message named after it.
            case 387: return Read((sanguoprotocol.GuildMemberMsgNode)value, source);
            case 388: return Read((sanguoprotocol.SCGetGuildMemberMsg)value, source);
            case 389: return Read((sanguoprotocol.SCGetGuildMsgFlag)value, source);
            case 390: return Read((sanguoprotocol.CSReqGuildVisitBack)value, source);
            // TrainingBookData at 391 then TrainingBookInfo at 392, and TrainingCardData at 393
            // then TrainingCardInfo at 394, form two Data-then-Info pairs.
            case 391: return Read((sanguoprotocol.TrainingBookData)value, source);
            case 392: return Read((sanguoprotocol.TrainingBookInfo)value, source);
            case 393: return Read((sanguoprotocol.TrainingCardData)value, source);
            case 394: return Read((sanguoprotocol.TrainingCardInfo)value, source);
            // GiftPackageReq at 395 and GiftPackageRsp at 396 use Req and Rsp instead of the CS
            // and SC prefixes, yet they go through the same switch and are chosen by key alone.
            case 395: return Read((sanguoprotocol.GiftPackageReq)value, source);
            case 396: return Read((sanguoprotocol.GiftPackageRsp)value, source);
            case 397: return Read((sanguoprotocol.GiftPackageBuyCountReset)value, source);
            // PlayerReturnItem at 398 precedes PlayerReturnMsg at 399.
            case 398: return Read((sanguoprotocol.PlayerReturnItem)value, source);
            case 399: return Read((sanguoprotocol.PlayerReturnMsg)value, source);
            // TroopWarrior at 400, TroopEquip at 401 and TroopData at 402 come before the
            // battle-troop request and response types that start at 403.
            case 400: return Read((sanguoprotocol.TroopWarrior)value, source);
            case 401: return Read((sanguoprotocol.TroopEquip)value, source);
            case 402: return Read((sanguoprotocol.TroopData)value, source);
            // Keys 403 to 406 are CS types and 407 to 410 are SC types with matching endings in
            // the same order. So 403 matches 407, 404 matches 408, 405 matches 409 and 406 matches
            // 410, always four apart.
            case 403: return Read((sanguoprotocol.CSLoadBattleTroop)value, source);
            case 404: return Read((sanguoprotocol.CSCopyBattleTroop)value, source);
            case 405: return Read((sanguoprotocol.CSSetBattleTroop)value, source);
            case 406: return Read((sanguoprotocol.CSChangeBattleTroopOrder)value, source);
            // SCLoadBattleTroop at 407 and CSLoadBattleTroop at 403 are separate types. A CS
            // instance passed with 407 fails the cast even though the name endings match.
            case 407: return Read((sanguoprotocol.SCLoadBattleTroop)value, source);
            case 408: return Read((sanguoprotocol.SCCopyBattleTroop)value, source);
            // SCSetBattleTroop at 409 is the second-highest key. With 410 after it, the handled
            // range 0 to 410 covers 411 keys.
            case 409: return Read((sanguoprotocol.SCSetBattleTroop)value, source);
            // This is the highest key handled. A key of 411 or above falls through to the default
            // branch and yields null until a case for it is added here.
            case 410: return Read((sanguoprotocol.SCChangeBattleTroopOrder)value, source);
        }
    }
}
