using System.Threading.Tasks;

namespace Obsalin
{
	/// <summary>What the host program calls on a plug-in.</summary>
	public interface IPlugin2
	{
		string Name();
		FrmTemplate PluginForm();
		Task Start();
		void Stop();
		void ResetCount();
	}
}
