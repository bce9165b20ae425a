/*
 * Makes a new random GUID and returns it as text in the default hyphenated form.
 */
using System;

namespace Brimeto.Ems.Cross
{
    public static class Uuid
    {
        public static string NewUuid()
        {
            return Guid.NewGuid().ToString();
        }
    }
}
