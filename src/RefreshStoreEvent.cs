/// <summary>
/// Event asking a store screen to refresh: the store type plus either an in-app or a market type,
/// the other left at its default; the no-argument form picks the chest hall.
/// </summary>
public class RefreshStoreEvent : GameEvent {

    public TubiEnums.StoreType storeType;

    public TubiEnums.StoreIAPsType inAppsType;

    public TubiEnums.MarketType marketType;

    public RefreshStoreEvent(TubiEnums.StoreType _storeType, TubiEnums.StoreIAPsType _inAppsType) {
        storeType = _storeType;
        inAppsType = _inAppsType;
    }

    public RefreshStoreEvent(TubiEnums.StoreType _storeType, TubiEnums.MarketType _marketType) {
        storeType = _storeType;
        marketType = _marketType;
    }

    public RefreshStoreEvent() {
        storeType = TubiEnums.StoreType.ChestHall;
    }
}
