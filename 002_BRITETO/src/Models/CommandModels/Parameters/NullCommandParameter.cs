/*
 * Parameter for commands with no data: it reports the type given at construction, always verifies,
 * and has empty byte content.
 */
using System;

namespace BRITETO.Models.CommandModels.Parameters
{
    public class NullCommandParameter : ICommandParameter
    {
        private CommandType commandType;
        public NullCommandParameter(CommandType type)
        {
            commandType = type;
        }
        public CommandType GetCommandType() => commandType;
        public byte[] GetContent() => Array.Empty<byte>();
        public bool Verify() => true;
    }
}
