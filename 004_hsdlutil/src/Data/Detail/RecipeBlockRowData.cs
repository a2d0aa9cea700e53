/// @file RecipeBlockRowData.cs
/// @brief RecipeBlockRowDataNX̒`t@CłB
/// @date 2018/09/20

using System;

using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
	/// @brief `f[^sf[^\
	[Serializable]
	public class RecipeBlockRowData : ICloneable
	{
		/// <summary>
		/// Private constant that nothing outside this class can reach.
		/// </summary>
		private const ushort CLASS_CODE = 0x1000;


		/// @brief foCXR[h
		private string _strDeviceComment;
		
		/// @brief ofoCXf[^
		private string[] _strDeviceValueArray;


		/// @brief `f[^sf[^NX̏[l
		public RecipeBlockRowData()
		{
			// Starts as empty rather than null, so readers get a string even if nothing was
			// assigned.
			this._strDeviceComment = "";
			
			// A new row always holds exactly 256 value slots.
			this._strDeviceValueArray = 
				new string[256];
			
			for (int index = 0; index < this._strDeviceValueArray.Length; index++)
			{
				// Each slot defaults to the text "0", not null or empty.
				this._strDeviceValueArray[index] = "0";
			}
		}


		/// @brief foCXR[hGbT
		/// @return foCXR[h
		public string StrDeviceComment
		{
			get { return this._strDeviceComment; }
			set { this._strDeviceComment = value; }
		}
		
		/// @brief Giꂽ̃foCXf[^GbT
		/// @return Giꂽ̃foCXf[^
		public string[] StrDeviceValueArray
		{
			// Returns the live array, so writing an element through it changes this row directly.
			get { return this._strDeviceValueArray; }
			// Stores whatever reference is given, with no length or null check, so the 256-slot
			// shape holds only until this is set.
			set { this._strDeviceValueArray = value; }
		}


		/// @brief foCXNX.01,0C254,0Cffeőւ
		/// @return foCXNX
		public object Clone()
		{
			// The new instance already has its own 256 "0" slots, so if the source array is null
			// the clone keeps those defaults instead of becoming null.
			RecipeBlockRowData data = new RecipeBlockRowData();
			data.StrDeviceComment = this._strDeviceComment;
			
			if (this._strDeviceValueArray != null)
			{
				data.StrDeviceValueArray = 
					new string[this._strDeviceValueArray.Length];
				
                // The array is new, so later element writes on either row do not affect the other;
                // the strings themselves are immutable.
                Array.Copy(this._strDeviceValueArray, 
				           data.StrDeviceValueArray, 
				           this._strDeviceValueArray.Length);
			}
			
			return data;
		}
	}
}
