/*
 * Message type with no payload; serializing it reads and writes nothing.
 */
using System.IO;

namespace Proto
{
    public class Task_B2C_ExitBattle : ISerializerable
    {
        public Task_B2C_ExitBattle()
        {
        }
        /// <summary>
        /// Consumes no bytes, so the reader position stays unchanged.
        /// </summary>
        public void ParseFormBinary(BinaryReader reader) { 
        }
        public void ToBinary(BinaryWriter writer)
        {
        }
    }
}
