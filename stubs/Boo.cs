// Stand-in for the Boo.Lang runtime that the UnityScript compiler linked in: Hash.
namespace Boo.Lang
{
	public class Hash : System.Collections.Hashtable { }
}
