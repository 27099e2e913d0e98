/*
 * Lets the user pick a source VHD, shows its size and partition list, then picks a destination,
 * disk type and size in MB and runs VhdExpander.Expand on a worker thread through the delegate's
 * BeginInvoke. While it runs, a 250 ms timer polls the expander's counters to fill the status
 * label and progress bar. The completion callback runs off the form's thread and hands the final
 * status back through Invoke. _Expander is shared by both threads and replaced on each Start.
 */
using System;
using System.Windows.Forms;

using Torrenix.Vhd;

namespace Torrenix.VhdExpand
{
	public partial class MainForm : Form
	{
		VhdExpander _Expander = null;

		public MainForm()
		{
			InitializeComponent();
			comboType.Items.AddRange(new Object[] { DiskType.Fixed, DiskType.Dynamic });
			comboType.SelectedIndex = 0;
		}

		private void buttonSourceBrowse_Click(object sender, EventArgs e)
		{
			if (openFileDialog.ShowDialog(this) != DialogResult.OK) return;
			textSource.Text = openFileDialog.FileName;
			labelSourceInfo.Text = "";
			listPartitions.Items.Clear();

			DiskInfo info = new DiskInfo();
			try
			{
				VhdFile.OpenVhd(openFileDialog.FileName, false, info);
				// Capacity is in 512-byte sectors, so 2048 sectors make 1 MB: 4096 sectors shows
				// "2 MB, 4096 sectors".
				labelSourceInfo.Text = String.Format("{0:0.##} MB, {1} sectors", info.Capacity / 2048.0, info.Capacity);

				PartitionTable table = PartitionTable.Read(info);
				if (table == null) listPartitions.Items.Add("No partition table");
				else foreach (PartitionItem item in table.Items)
				{
					listPartitions.Items.Add(String.Format("{0}: {1} at sector {2}, {3} sectors{4}",
						item.Index, item.EntryType, item.Offset, item.Length, item.Logical ? ", logical" : ""));
				}

				// Rounds up to whole MB: 4097 sectors gives (4097 + 2047) / 2048 = 3. A value
				// outside the control's range of 1 to 2088960 makes NumericUpDown throw, which
				// lands in the catch below.
				numericSize.Value = (info.Capacity + 2047) / 2048;
				labelStatus.Text = "Ready";
			}
			catch (Exception ex)
			{
				labelStatus.Text = ex.Message;
			}
			finally
			{
				// Runs on failure too, so the source file is never left open after browsing.
				VhdFile.CloseVhd(info);
			}
		}

		private void buttonDestinationBrowse_Click(object sender, EventArgs e)
		{
			if (saveFileDialog.ShowDialog(this) == DialogResult.OK) textDestination.Text = saveFileDialog.FileName;
		}

		private void buttonStart_Click(object sender, EventArgs e)
		{
			_Expander = new VhdExpander();
			ExpanderDelegate expand = new ExpanderDelegate(_Expander.Expand);
			SetRunning(true);
			// MB times 2048 gives sectors (3 MB is 6144). The delegate is passed as state so
			// ExpandCompleted can call EndInvoke on it.
			expand.BeginInvoke(textSource.Text, textDestination.Text, (DiskType)comboType.SelectedItem,
				(UInt32)numericSize.Value * 2048, new AsyncCallback(ExpandCompleted), expand);
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			// Cancelling only asks the copy to stop. Start stays disabled until ShowCompleted
			// runs.
			_Expander.CancelConvert();
			buttonCancel.Enabled = false;
		}

		private void timerProgress_Tick(object sender, EventArgs e)
		{
			// Remaining time is the remaining sectors times the expander's SecondsPerSector.
			UpdateStatus(String.Format("Copied {0} of {1} sectors, {2:0} seconds left", _Expander.CopiedSectors, _Expander.TotalSectors,
				(_Expander.TotalSectors - _Expander.CopiedSectors) * _Expander.SecondsPerSector), Progress());
		}

		/// <summary>
		/// Runs on the thread that copied; the final status is handed to the form's thread.
		/// </summary>
		void ExpandCompleted(IAsyncResult result)
		{
			String status;
			try
			{
				((ExpanderDelegate)result.AsyncState).EndInvoke(result);
				status = _Expander.Aborted ? "Cancelled" : "Done";
			}
			catch (Exception ex)
			{
				status = ex.Message;
			}
			// Progress is read here on the worker thread. Invoke then blocks until the form's
			// thread has shown the result.
			Invoke(new UpdateDelegate(ShowCompleted), status, Progress());
		}

		void ShowCompleted(String status, Int32 progress)
		{
			SetRunning(false);
			UpdateStatus(status, progress);
		}

		void UpdateStatus(String status, Int32 progress)
		{
			labelStatus.Text = status;
			progressBar.Value = progress;
		}

		Int32 Progress()
		{
			if (_Expander.TotalSectors == 0) return 0;
			// Widens to UInt64 before multiplying by 100 so large sector counts cannot overflow:
			// 3000 of 4096 gives 73.
			return (Int32)((UInt64)_Expander.CopiedSectors * 100 / _Expander.TotalSectors);
		}

		void SetRunning(Boolean running)
		{
			timerProgress.Enabled = running;
			buttonStart.Enabled = !running;
			buttonCancel.Enabled = running;
		}
	}
}
