/*
 * Event data for one rendered tile: its number and the total tile count.
 */
using System;
namespace RaldaZa.Framework.Common
{
	public sealed class RenderedTileEventArgs : EventArgs
	{
		private int m_TileNumber;
		private int m_TileCount;
		public int TileNumber
		{
			get
			{
				return this.m_TileNumber;
			}
		}
		public int TileCount
		{
			get
			{
				return this.m_TileCount;
			}
		}
		/// <summary>
		/// Count comes before number.
		/// </summary>
		public RenderedTileEventArgs(int tileCount, int tileNumber)
		{
			this.m_TileCount = tileCount;
			this.m_TileNumber = tileNumber;
		}
	}
}
