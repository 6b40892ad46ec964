// Stand-in for the anti-cheat library: the scripts import this namespace and use none of its types.
namespace CodeStage.AntiCheat.ObscuredTypes
{
}
