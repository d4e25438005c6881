/*
 * Carries the changes a cell type's Excel export asks for on the target cell: a style dictionary,
 * an override value and an override picture. Each setter also raises a flag, so a null override
 * can be told apart from no override. The flags are never cleared once set.
 */
using System.Collections.Generic;
using System.IO;

namespace GrapeCity.Forguncy.CellTypes
{
	public class ExportResultInfo
	{
		private Dictionary<StylePropertyName, object> _exportStyleInfos;

		/// <summary>
		/// 导出单元格的样式
		/// </summary>
		public Dictionary<StylePropertyName, object> ExportStyleInfos
		{
			get
			{
				// The dictionary is created on first read, so callers can add entries without a
				// null check.
				if (_exportStyleInfos == null)
				{
					_exportStyleInfos = new Dictionary<StylePropertyName, object>(); 

				}

				return _exportStyleInfos;
			}
		}

		private bool _needResetExportValue;
		/// <summary>
		/// 是否需要重新设置值
		/// </summary>
		public bool NeedResetExportValue => _needResetExportValue;

		private object _exportValue;
		/// <summary>
		/// 需要重写设置的值
		/// </summary>
		public object ExportValue
		{
			get { return _exportValue; }
			set
			{
				_exportValue = value;
				_needResetExportValue = true;
			}
		}

		private bool _needResetExportPicture;
		/// <summary>
		/// 是否需要重新设置图片
		/// </summary>
		public bool NeedResetExportPicture => _needResetExportPicture;

		private Stream _exportPicture;
		/// <summary>
		/// 需要重写设置的图片
		/// </summary>
		public Stream ExportPicture
		{
			get { return _exportPicture; }
			set
			{
				_exportPicture = value;
				_needResetExportPicture = true;
			}
		}
	}
}
