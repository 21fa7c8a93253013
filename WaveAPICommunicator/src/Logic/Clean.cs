/*
 * Removes every "{" and "}" from a string, so "{abc}" becomes "abc".
 */
using System;
using Wave_API_Communicator.Models.v4;

namespace Wave_API_Communicator.Logic
{
    public class Clean
    {
        public static string Brackets(string value)
        {
            return value.Replace("{", "").Replace("}", "");
        }
    }
}
