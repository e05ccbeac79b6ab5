using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace WCFMarketDataServer
{
    /// <summary>
    /// Compares client callbacks by reference: under Mono the callback proxy does not equal itself.
    /// </summary>
    class CClientCallbackComparer : IEqualityComparer<IClientCallback>
    {
        public static readonly CClientCallbackComparer g_Instance = new CClientCallbackComparer();

        public bool Equals(IClientCallback left, IClientCallback right)
        {
            return ReferenceEquals(left, right);
        }

        public int GetHashCode(IClientCallback pIClientCallback)
        {
            return RuntimeHelpers.GetHashCode(pIClientCallback);
        }
    }
}
