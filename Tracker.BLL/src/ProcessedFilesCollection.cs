/*
 * Loads the data layer's processed-file records into a bindable list. The list can be searched by
 * file name and sorted by processing date.
 */
using System.Data;
using System.ComponentModel;

namespace Tracker.BLL
{
	public class ProcessedFilesCollection : ExtendedBindingList<ProcessedFiles>
	{
		public static ProcessedFilesCollection Create()
		{
			ProcessedFilesCollection processedFileList = new ProcessedFilesCollection();

			processedFileList.Populate();

			return processedFileList;
		}

		/// <summary>
		/// Compares with string ==, so the match is exact and case-sensitive. Returns the first
		/// match, or null when none matches.
		/// </summary>
		public ProcessedFiles Find(string filename)
		{
			ProcessedFiles thisFile = null;

			foreach (ProcessedFiles file in this)
			{
				if(file.Filename == filename)
				{
					thisFile = file;
					break;
				}
			}

			return thisFile;
		}

		/// <summary>
		/// Orders by ProcessDate in descending order. Property descriptors come from the first
		/// item, so an empty list is left as it is.
		/// </summary>
		public void Sort()
		{
			if(this.Count > 0)
			{
				PropertyDescriptorCollection props = TypeDescriptor.GetProperties(this[0]);
				PropertyDescriptor prop = props.Find("ProcessDate", true);
				this.ApplySort(prop, ListSortDirection.Descending);
			}
		}

		private void Populate()
		{
			DAL.ProcessedFiles processedFile = new Tracker.DAL.ProcessedFiles();

			DataTable processedFilesTable = processedFile.Get();

			if(processedFilesTable.Rows.Count > 0)
			{
				foreach(DataRow processedFilesRow in processedFilesTable.Rows)
				{
					ProcessedFiles processedFiles = ProcessedFiles.Create(processedFilesRow);
					this.Add(processedFiles);
				}
			}
		}
	}
}
