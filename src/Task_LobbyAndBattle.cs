/*
 * Defines messages exchanged between lobby, game and battle servers, each turning its fields into
 * bytes with BinaryWriter and back with BinaryReader. Fields are written and read in one fixed
 * order, with no length prefix or type tag, so each ParseFormBinary must read exactly what the
 * matching ToBinary writes.
 */
using System;
using System.IO;

namespace Proto
{
    /// <summary>
    /// 结束战斗
    /// </summary>
    public class Task_G2B_EndBattle: ISerializerable
    {
        public Task_G2B_EndBattle() { }
        
        /// <summary>
        /// 玩家ID
        /// </summary>
        public Int64 UserID { get; set; }
        
        public void ParseFormBinary(BinaryReader reader)
        {
            // Reads 8 bytes, the same Int64 that ToBinary writes.
            this.UserID = reader.ReadInt64();
        }

        public void ToBinary(BinaryWriter writer)
        {
            writer.Write(this.UserID);
        }
    }
    
    /// <summary>
    /// 随机到了战场服务器
    /// </summary>
    public class Task_L2B_JoinBattle: ISerializerable
    {
        public Task_L2B_JoinBattle()
        {
            // A newly built message can be written at once, because BattleServer is never null at
            // the start.
            this.BattleServer = new GameServerInfo();
        }
        
        /// <summary>
        /// 玩家ID
        /// </summary>
        public Int64 UserID { get; set; }
        /// <summary>
        /// 战斗服务器信息
        /// </summary>
        public GameServerInfo BattleServer { get; set; }
        
        public void ParseFormBinary(BinaryReader reader)
        {
            this.UserID = reader.ReadInt64();
            // Each parse fills a fresh object directly after the 8-byte ID, relying on
            // GameServerInfo reading back exactly the bytes its own ToBinary writes.
            this.BattleServer = new GameServerInfo();
            this.BattleServer.ParseFormBinary(reader);
        }

        public void ToBinary(BinaryWriter writer)
        {
            writer.Write(this.UserID);
            // The order, ID and then server info, must stay the same as in ParseFormBinary.
            this.BattleServer.ToBinary(writer);
        }
    }
    
    /// <summary>
    /// 游戏服向大厅服注销
    /// </summary>
    public class G2L_UnReg: ISerializerable
    {
        public G2L_UnReg() { }
        
        /// <summary>
        /// 服务器ID
        /// </summary>
        public Int32 ServerID { get; set; }
        
        public void ParseFormBinary(BinaryReader reader)
        {
            this.ServerID = reader.ReadInt32();
        }

        public void ToBinary(BinaryWriter writer)
        {
            writer.Write(this.ServerID);
        }
    }

    /// <summary>
    /// 游戏服向大厅服注销的返回
    /// </summary>
    public class L2G_UnReg: ISerializerable
    {
        public L2G_UnReg() { }
        
        /// <summary>
        /// 错误码
        /// </summary>
        public ErrorCode Code { get; set; }
        
        public void ParseFormBinary(BinaryReader reader)
        {
            // The cast keeps any 32-bit value, even one with no name in ErrorCode.
            this.Code = (ErrorCode)reader.ReadInt32();
        }

        public void ToBinary(BinaryWriter writer)
        {
            // Written as a 4-byte integer to match ReadInt32 on the reading side.
            writer.Write((Int32)this.Code);
        }
    }
}
