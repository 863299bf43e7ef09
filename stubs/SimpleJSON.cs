// Stand-in for the SimpleJSON library, outside code: PlayerData names the namespace and calls
// nothing in it.
namespace SimpleJSON { }
