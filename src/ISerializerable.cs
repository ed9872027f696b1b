/*
 * Lets a message write itself to a binary stream and read itself back.
 */
using System.IO;

namespace Proto
{
    /// <summary>
    /// 可序列化为二进制的消息
    /// </summary>
    public interface ISerializerable
    {
        void ParseFormBinary(BinaryReader reader);
        void ToBinary(BinaryWriter writer);
    }
}
