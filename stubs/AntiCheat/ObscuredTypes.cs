// Stand-in for the anti-cheat package's namespace that playadGUONEI names; nothing in it is called.
namespace CodeStage.AntiCheat.ObscuredTypes
{
}
