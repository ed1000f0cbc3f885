/*
 * Client side of a manufacture shop's shopkeeper: fetching its slots and earnings, unlocking a
 * slot, stocking and unstocking a slot, collecting earnings and buying a slot's product. Each
 * public method builds a proto request from the current user id and the building's type and
 * position, then hands it to sendMsg with the caller's success and failure callbacks. Each private
 * handler takes the raw buffer and request id for one response type and passes them to
 * protoDeserialize. It also supplies a delegate that turns the decoded response into a Hashtable
 * with fixed keys. Some handlers add a second delegate that maps error codes to localized text.
 */
using System;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Collections;
using System.Collections.Generic;
using LitJson;
using UnityEngine;
using Facebook.Unity;
using DG.Tweening;
using ZalteNo;
using ProtoBuf;

public sealed partial class SocketManager {
    /// <summary>
    /// Only one channel value, game, is declared here.
    /// </summary>
    public enum kChannel {
        game,
    }

    /// <summary>
    /// Every private handler in this file has exactly this signature (byte[] buffer, string
    /// requestId), so each of them fits this delegate type.
    /// </summary>
    public delegate void ResponseHandler(byte[] buffer, string requestId);

    //---> shop manufacture relate request
    public void fetchManufactureShopkeeperInfo(
                RoomSceneController controller,
                Action<Hashtable> success,
                Action<Hashtable> failure = null)
    {
        // The building is identified by user id, estate type and its unique position split into
        // region, block and brick X/Z. Every request in this file fills these same fields, so a
        // change to how a building is addressed must be repeated in each one.
        QueryManufactureShopkeeperProtoRequest request = new QueryManufactureShopkeeperProtoRequest();
        request.userId = UserData.getId();
        request.buildingType = controller.buildingInfo.estateType;
        UniquePos pos = controller.buildingInfo.uniquePos;
        request.regionIndex = pos.regionId;
        request.blockId = pos.blockId;
        request.brickX = pos.brickX;
        request.brickZ = pos.brickZ;
        // Callbacks are passed on with the request as given; failure defaults to null here, so
        // callers may omit it.
        sendMsg(
                HmmSocketMessage.MessageType.QueryManufactureShopkeeperRequest,
                request,
                success,
                failure
               );
    }

    private void didFetchManufactureShopkeeperInfo(byte[] buffer, string requestId) {
        // The null last argument gives this response no per-code error text, unlike the cancel and
        // buy handlers below.
        protoDeserialize(
                buffer,
                requestId,
                delegate(QueryManufactureShopkeeperProtoResponse response)
                {
                    Hashtable info = new Hashtable();
                    List<ShopSlotInfo> shopList = new List<ShopSlotInfo>();
                    foreach (ManufactureShopSlotInfoProto proto in response.slot)
                    {
                        // The null check keeps savePropInfo from being called for an empty slot;
                        // such a slot gets a null prop instead. For example, a response with three
                        // slots of which one is stocked yields a list of three entries, only one
                        // of them with a prop.
                        if (proto.slotProp != null)
                        {
                            shopList.Add(new ShopSlotInfo(proto.slotId, proto.unlockCondition, savePropInfo(proto.slotProp)));
                        }
                        else
                        {
                            shopList.Add(new ShopSlotInfo(proto.slotId, proto.unlockCondition, null));
                        }
                    }
                    // The keys "shoplist" and "earnings" are what callers read from the Hashtable,
                    // so renaming them here breaks those readers.
                    info["shoplist"] = shopList;
                    info["earnings"] = response.earnings;
                    return info;
                },
                null
               );
    }

    /// <summary>
    /// Unlike the fetch and collect methods, failure has no default here, so callers must pass it,
    /// even if only as null.
    /// </summary>
    public void unlockManufactureShopSlot(
                RoomSceneController controller,
                int slotID,
                Action<Hashtable> success,
                Action<Hashtable> failure)
    {
        UnlockManufactureShopSlotProtoRequest request = new UnlockManufactureShopSlotProtoRequest();
        request.userId = UserData.getId();
        request.buildingType = controller.buildingInfo.estateType;
        UniquePos pos = controller.buildingInfo.uniquePos;
        request.regionIndex = pos.regionId;
        request.blockId = pos.blockId;
        request.brickX = pos.brickX;
        request.brickZ = pos.brickZ;
        request.slotId = slotID;
        sendMsg(
                HmmSocketMessage.MessageType.UnlockManufactureShopSlotRequest,
                request,
                success,
                failure
               );
    }

    private void didunlockManufactureShopSlot(byte[] buffer, string requestId) {
        protoDeserialize(
                buffer,
                requestId,
                delegate(UnlockManufactureShopSlotProtoResponse response)
                {
                    Hashtable info = new Hashtable();
                    List<ShopSlotInfo> nextSlotInfo = new List<ShopSlotInfo>();
                    // Each entry is built with a null prop whatever the proto carries; only slot
                    // id and unlock condition are kept for these slots.
                    foreach (ManufactureShopSlotInfoProto proto in response.nextlockedSlot)
                    {
                        nextSlotInfo.Add(new ShopSlotInfo(proto.slotId, proto.unlockCondition, null));
                    }
                    info["nextlockedSlot"] = nextSlotInfo;
                    // The key is "diamond" although the response field is userDiamond; callers
                    // read the balance under the short key.
                    info["diamond"] = response.userDiamond;
                    return info;
                },
                null
               );
    }

    public void addStockProto(
                RoomSceneController controller,
                int slotID,
                PropInfo info,
                Action<Hashtable> success,
                Action<Hashtable> failure)
    {
        AddStockProtoRequest request = new AddStockProtoRequest();
        request.userId = UserData.getId();
        request.buildingType = controller.buildingInfo.estateType;
        UniquePos pos = controller.buildingInfo.uniquePos;
        request.regionIndex = pos.regionId;
        request.blockId = pos.blockId;
        request.brickX = pos.brickX;
        request.brickZ = pos.brickZ;
        request.slotId = slotID;

        // The stock is sent as a PropInfoProto whose count is copied from info.number, not from a
        // field named count.
        PropInfoProto propProto = new PropInfoProto();
        propProto.propId = info.propId;
        propProto.propCount= info.number;
        request.stockProp = propProto;

        sendMsg(
                HmmSocketMessage.MessageType.AddStockRequest,
                request,
                success,
                failure
               );
    }

    private void didAddStockProto(byte[] buffer, string requestId){
        protoDeserialize(
                buffer,
                requestId,
                delegate(AddStockProtoResponse response)
                {
                    Hashtable info = new Hashtable();
                    // Both prop lists go through savePropList, and the results are stored under
                    // "inventoryInfo" and "deltaProp" respectively.
                    info["inventoryInfo"] = savePropList(response.userProp);
                    info["deltaProp"] = savePropList(response.deltaProp);
                    return info;
                },
                null
               );
    }

    public void cancelStock(
                RoomSceneController controller,
                int slotID,
                Action<Hashtable> success,
                Action<Hashtable> failure)
    {
        CancelStockProtoRequest request = new CancelStockProtoRequest();
        request.userId = UserData.getId();
        request.buildingType = controller.buildingInfo.estateType;
        UniquePos pos = controller.buildingInfo.uniquePos;
        request.regionIndex = pos.regionId;
        request.blockId = pos.blockId;
        request.brickX = pos.brickX;
        request.brickZ = pos.brickZ;
        request.slotId = slotID;

        sendMsg(
                HmmSocketMessage.MessageType.CancelStockRequest,
                request,
                success,
                failure
               );
    }

    private void didCancelStock(byte[] buffer, string requestId){
        protoDeserialize(
                buffer,
                requestId,
                delegate(CancelStockProtoResponse response)
                {
                    Hashtable info = new Hashtable();
                    // Only the user's prop list is returned on success; no delta list is produced
                    // for a cancel, unlike the add handler.
                    info["inventoryInfo"] = savePropList(response.userProp);
                    return info;
                },
                delegate(int errCode){
                    string errText = string.Empty;
                    // The int code is cast to this response's own ResponseCode enum. Any code not
                    // listed leaves errText as string.Empty, so no localized text is chosen for
                    // it.
                    switch((CancelStockProtoResponse.ResponseCode)errCode){
                        case CancelStockProtoResponse.ResponseCode.SHOPSLOT_IS_EMPTY:
                            // The same localization keys, "emptyShopSlot" and "shopSlotLocked",
                            // are reused by the buy handler, so the two stay worded alike.
                            errText = Localization.Get("emptyShopSlot");
                            break;
                        case CancelStockProtoResponse.ResponseCode.SHOPSLOT_IS_LOCKED:
                            errText = Localization.Get("shopSlotLocked");
                            break;
                        }

                        return errText;
                }
               );
    }

    public void collectShopkeeperMoney(
                RoomSceneController controller,
                Action<Hashtable> success,
                Action<Hashtable> failure = null)
    {
        // No slot id is set: collecting applies to the whole building, not to a single slot.
        CollectShopkeeperMoneyProtoRequest request = new CollectShopkeeperMoneyProtoRequest();
        request.userId = UserData.getId();
        request.buildingType = controller.buildingInfo.estateType;
        UniquePos pos = controller.buildingInfo.uniquePos;
        request.regionIndex = pos.regionId;
        request.blockId = pos.blockId;
        request.brickX = pos.brickX;
        request.brickZ = pos.brickZ;

        sendMsg(
                HmmSocketMessage.MessageType.CollectShopkeeperMoneyRequest,
                request,
                success,
                failure
               );
    }

    private void didCollectShopkeeperMoney(byte[] buffer, string requestId){
        protoDeserialize(
                buffer,
                requestId,
                delegate(CollectShopkeeperMoneyProtoResponse response)
                {
                    Hashtable info = new Hashtable();
                    // Both the user's money total and the amount just collected are returned,
                    // under "coin" and "collectMoney".
                    info["coin"] = response.userMoney;
                    info["collectMoney"] = response.collectMoney;
                    return info;
                },
                null
               );
    }

    public void buyProduction(
                RoomSceneController controller,
                int slotID,
                Action<Hashtable> success,
                Action<Hashtable> failure)
    {
        BuyProductionInManufactureShopProtoRequest request = new BuyProductionInManufactureShopProtoRequest();
        request.userId = UserData.getId();
        // Unlike the other requests, this one also carries the building owner's id, so it names
        // both the buying user and the shop's owner.
        request.roomOwnerId = controller.buildingInfo.owner;
        UniquePos pos = controller.buildingInfo.uniquePos;
        request.regionIndex = pos.regionId;
        request.blockId = pos.blockId;
        request.brickX = pos.brickX;
        request.brickZ = pos.brickZ;
        request.slotId = slotID;
        // Here buildingType is set after the slot id, while the other requests set it before the
        // position. Field order on the request object does not change what is sent.
        request.buildingType = controller.buildingInfo.estateType;
        sendMsg(
                HmmSocketMessage.MessageType.BuyProductionInManufactureShopRequest,
                request,
                success,
                failure
               );
    }

    private void didBuyProduction(byte[] buffer, string requestId){
        protoDeserialize(
                buffer,
                requestId,
                delegate(BuyProductionInManufactureShopProtoResponse response)
                {
                    Hashtable info = new Hashtable();
                    // As in the collect handler, the user's money goes under the key "coin", so
                    // callers can read the balance the same way from both.
                    info["coin"] = response.userMoney;
                    info["inventoryInfo"] = savePropList(response.userProp);
                    return info;
                },
                delegate(int errCode){
                    string errText = string.Empty;
                    // For example, NOT_ENOUGH_USER_MONEY gives the "notEnoughCoin" text, while the
                    // two slot codes reuse the texts of the cancel handler.
                    switch((BuyProductionInManufactureShopProtoResponse.ResponseCode)errCode){
                        case BuyProductionInManufactureShopProtoResponse.ResponseCode.NOT_ENOUGH_USER_MONEY:
                            errText = Localization.Get("notEnoughCoin");
                            break;
                        case BuyProductionInManufactureShopProtoResponse.ResponseCode.SHOP_SLOT_IS_LOCKED:
                            errText = Localization.Get("shopSlotLocked");
                            break;
                        case BuyProductionInManufactureShopProtoResponse.ResponseCode.SHOP_SLOT_IS_EMPTY:
                            errText = Localization.Get("emptyShopSlot");
                            break;
                    }
                    
                    return errText;
                }
               );
    }
}
