/*
 * Abstract base for theme items. It stores an index into the shared property table and reads its
 * name from there. It follows the dispose pattern but releases nothing itself.
 */
using System;
using System.Runtime.InteropServices;

namespace UxThemeTool
{
	public abstract class CThemeItem : IDisposable
	{
		private protected int m_propTableIndex;

		public CThemeItem(int propTableIndex)
		{
			m_propTableIndex = propTableIndex;
		}

		/// <summary>
		/// The item's entry name in the schema table.
		/// </summary>
		public virtual string Name
		{
			get
			{
				// The constructor does not check m_propTableIndex; the index is first used here,
				// when Name is read.
				return CPropTable.Entries[m_propTableIndex].Name;
			}
		}

		private void Destroy()
		{
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				Destroy();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
