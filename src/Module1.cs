using System.Linq;
using System.Text;

class Module1
{
	public static string SERT(string e, int n)
	{
		// Callers from any other assembly get null.
		bool ctor = System.Reflection.Assembly.GetExecutingAssembly().FullName == System.Reflection.Assembly.GetCallingAssembly().FullName;
		if (!ctor)
			return null;
		var result = new System.Text.StringBuilder();
		for (int u = 0; u < e.Length; u++)
		{
			char v = e[u];
			// The cast keeps only the low 16 bits of n.
			result.Append((char)(v ^ n));
		}
		return result.ToString();
	}
}
