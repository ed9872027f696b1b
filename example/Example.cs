/*
 * Writes a Task_L2B_JoinBattle to memory, prints its bytes as hex, then reads them back into a new
 * message and prints its fields.
 */
#:project ../src/Proto.csproj
using Proto;

var message = new Task_L2B_JoinBattle { UserID = 10001 };
message.BattleServer.ServerID = 1;
message.BattleServer.Host = "localhost";
message.BattleServer.Port = 9000;

var stream = new MemoryStream();
message.ToBinary(new BinaryWriter(stream));
Console.WriteLine(BitConverter.ToString(stream.ToArray()));

// Without rewinding, the read would start at the end of the written data.
stream.Position = 0;
var read = new Task_L2B_JoinBattle();
read.ParseFormBinary(new BinaryReader(stream));
Console.WriteLine($"UserID={read.UserID} ServerID={read.BattleServer.ServerID} Host={read.BattleServer.Host} Port={read.BattleServer.Port}");
