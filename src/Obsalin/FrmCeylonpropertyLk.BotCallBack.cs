/*
 * Switches the form between a running and an idle processing state. SetInputStateComplete hides
 * the continue button and, only when the session's last process matches one value, locks the
 * inputs, starts the save timers and calls GetDetail. EndProcessing reverses this, stamps the
 * update time and saves the session. Both set the shared Session.IsProcessing and IsStopScroll
 * flags.
 */
using System;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;
using Obsalin.Shared;
using Sunny.UI;

namespace Obsalin
{
	public partial class FrmCeylonpropertyLk : FrmWithCallBack
	{
		private void SetInputStateComplete()
		{
			BtnContinue.Visible = false;
			// For any other last process, the method only hides the continue button and leaves the
			// inputs enabled.
			if (Session.LastProcess == Module1.SERT("", 27878596))
			{
				Category.Enabled = false;
				LimitResults.Enabled = false;
				SaveToList.Enabled = false;
				BtnOtherOptions.Enabled = false;
				BtnActions.Enabled = false;
				Progres.Visible = true;
				BtnExportToExcel.Visible = false;
				Session.IsProcessing = true;
				Session.IsStopScroll = true;
				BtnProses.Text = BaseConfig<CT>.Current.Stop;
				BtnProses.Enabled = true;
				timerSaveSetting.Enabled = true;
				timerSaveToDb.Enabled = true;
				GetDetail();
			}
		}

		private void WaitingFinish()
		{
			TimerWaiting.Stop();
			Waiting.Visible = false;
		}

		private void InitFilterUrl()
		{
			if (!string.IsNullOrEmpty(Session.Cfg.FilterUrls))
			{
				// StringSplitOptions.None keeps empty entries, so adjacent separators produce
				// empty patterns in the array.
				string[] array = Session.Cfg.FilterUrls.Split(new[] { Module1.SERT("✽", 888284993) }, StringSplitOptions.None);
				Browser.InitFilterUrl(array, CoreWebView2WebResourceContext.All);
			}
		}

		private void EndProcessing()
		{
			Session.IsStopScroll = true;
			Session.IsProcessing = false;
			Category.Enabled = true;
			LimitResults.Enabled = true;
			SaveToList.Enabled = true;
			BtnAddList.Enabled = true;
			BtnRefreshList.Enabled = true;
			BtnOtherOptions.Enabled = true;
			BtnActions.Enabled = true;
			BtnProses.Text = BaseConfig<CT>.Current.Start;
			BtnProses.Enabled = true;
			Progres.Visible = false;
			// Export is offered only when at least one result row exists.
			BtnExportToExcel.Visible = Result.Datas.Count > 0;
			timerSaveSetting.Enabled = false;
			timerSaveToDb.Enabled = false;
			Session.LastUpdate = DateTime.UtcNow;
			SaveSession(false);
		}

		private void IncrementProgress()
		{
			Progres.Value = Progres.Value + 1;
		}
	}
}
