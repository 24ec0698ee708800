
namespace Model
{
    /// <summary>
    /// Unkown is -1, so a default-initialized value reads as Phrase (0).
    /// </summary>
    public enum OftenType
    {
        Unkown = -1, Phrase = 0, NetWorkStation = 1,
        // The chat pane's name for the network stations (UcChatTool).
        NetWork = NetWorkStation,
        // The phrase and URL editors' names (013).
        TextWord = Phrase, otOftenPhrase = Phrase, TheURL = NetWorkStation, otNetworkStation = NetWorkStation,
        Ot_Phrase = Phrase, phrase = Phrase, Ot_NetWorkStation = NetWorkStation, network = NetWorkStation, NetWorkFile = NetWorkStation, Often = Phrase
    }
}
