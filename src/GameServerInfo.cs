/*
 * Holds one server's ID, host and port, and writes or reads them in a fixed order: an Int32, a
 * length-prefixed string, then another Int32.
 */
using System;
using System.IO;

namespace Proto
{
    /// <summary>
    /// 游戏服务器信息
    /// </summary>
    public class GameServerInfo: ISerializerable
    {
        public GameServerInfo()
        {
            // Starting empty rather than null lets a fresh instance be written, since BinaryWriter
            // rejects a null string.
            this.Host = string.Empty;
        }

        /// <summary>
        /// 服务器ID
        /// </summary>
        public Int32 ServerID { get; set; }
        /// <summary>
        /// 服务器地址
        /// </summary>
        public string Host { get; set; }
        /// <summary>
        /// 服务器端口
        /// </summary>
        public Int32 Port { get; set; }

        /// <summary>
        /// This must read in the same order ToBinary writes: ServerID 1, Host "localhost", Port
        /// 9000 takes 4 + 1 + 9 + 4 = 18 bytes.
        /// </summary>
        public void ParseFormBinary(BinaryReader reader)
        {
            this.ServerID = reader.ReadInt32();
            this.Host = reader.ReadString();
            this.Port = reader.ReadInt32();
        }

        public void ToBinary(BinaryWriter writer)
        {
            writer.Write(this.ServerID);
            writer.Write(this.Host);
            writer.Write(this.Port);
        }
    }
}
