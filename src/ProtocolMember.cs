/*
 * An attribute that tags classes or enums with a protocol command string. It may appear several
 * times on one target, and subclasses do not inherit it.
 */
using System;

namespace ApiProtocol {
    [System.AttributeUsage(
        System.AttributeTargets.Class | 
        System.AttributeTargets.Enum, 
        AllowMultiple=true,
        Inherited=false
    )]
    public sealed class ProtocolMember : System.Attribute {
        private string command;

        public ProtocolMember(string cmd) {
            this.command = cmd;
        }

        public string Command {
            get { return this.command; }
            set { this.command = value; }
        }
    }
}
