// Stands in for the PlayMaker asset: its namespace, which targetBullet names and nothing uses.
namespace HutongGames.PlayMaker { }
