using System.Linq;
using System.Text;

class Module1
{
	public static string SERT(string text, int key)
	{
		// Callers from any other assembly get null.
		bool sameAssembly = System.Reflection.Assembly.GetExecutingAssembly().FullName == System.Reflection.Assembly.GetCallingAssembly().FullName;
		if (!sameAssembly)
			return null;
		var result = new System.Text.StringBuilder();
		for (int i = 0; i < text.Length; i++)
		{
			char c = text[i];
			// The cast keeps only the low 16 bits of key.
			result.Append((char)(c ^ key));
		}
		return result.ToString();
	}
}
