/*
 * Holds viewer settings stored through an XML settings base: recent log file and dictionary pairs,
 * recent search terms capped at twenty, and the last folders used. Each add removes one equal
 * entry, then inserts it at index zero, so the newest comes first.
 */
using System;
using System.Collections.Generic;
using ElraTec;

namespace BradeRix
{
    public class ViewerSettings : XMLAppSettings<ViewerSettings>, ISettingsContainer
    {
		public string GetConfigFileName()
		{
			return "BradeRixSettings.xml";
		}
		
		public struct LogFileInfo
		{
			public string LogFilePath;
			public string DictionaryPath;
		}
		public List<LogFileInfo> MRULogFiles = new List<LogFileInfo>();
		
		const int MAX_MRU_SEARCH_TERMS = 20;
		public List<string> MRUSearchTerms = new List<String>();
		
		public void AddMRU(string in_logFilePath, string in_dictionaryPath)
		{
			LogFileInfo lfi;
			lfi.LogFilePath = in_logFilePath;
			lfi.DictionaryPath = in_dictionaryPath;
			
			// Struct equality compares both paths, so only an entry with the same log file and the
			// same dictionary is removed.
			MRULogFiles.Remove(lfi);
			MRULogFiles.Insert(0, lfi);
			
		}
		public void UpdateMRU(String in_logFilePath, String in_dictionaryPath)
		{
			RemoveMRU(in_logFilePath, in_dictionaryPath);
			AddMRU(in_logFilePath, in_dictionaryPath);
		}
		public void RemoveMRU(string in_logFilePath, string in_dictionaryPath)
		{
			LogFileInfo lfi;
			lfi.LogFilePath = in_logFilePath;
			lfi.DictionaryPath = in_dictionaryPath;
			
			MRULogFiles.Remove(lfi);
		}
		
		public void AddMRUSearchTerm(String in_searchTerm)
		{
			MRUSearchTerms.Remove(in_searchTerm);
			MRUSearchTerms.Insert(0, in_searchTerm);
			
			// With twenty-one terms, RemoveRange(20, 1) drops the oldest term, which is the last
			// item.
			if (MRUSearchTerms.Count > MAX_MRU_SEARCH_TERMS)
			{
				MRUSearchTerms.RemoveRange(MAX_MRU_SEARCH_TERMS, MRUSearchTerms.Count - MAX_MRU_SEARCH_TERMS);
			}
		}
		
		public string m_lastLogFileFolder = "";
		public string m_lastDictionaryFolder = "";
    }
}
