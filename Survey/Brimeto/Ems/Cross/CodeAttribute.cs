using System;

namespace Brimeto.Ems.Cross
{
    /// <summary>
    /// Marks who wrote a type, with an optional dated note and the licence of the code it wraps.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class CodeAttribute : Attribute
    {
        public CodeAttribute(Developers developers, string note = null)
        {
            Developers = developers;
            Note = note;
        }

        public Developers Developers { get; private set; }

        public string Note { get; private set; }

        public Licenses License { get; set; }
    }

    [Flags]
    public enum Developers
    {
        Peter = 1,
        Joshua = 2,
        Alex = 4,
        Ryan = 8,
        Jianlin = 16,
        Jack = 32,
        Dravovik = 64,
        LuYin = 128,
        UK = 256,
    }

    public enum Licenses
    {
        None = 0,
        LGPLv2 = 1,
    }
}
