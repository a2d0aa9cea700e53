/*
 * Hooks one change handler onto every custom input control in a form, prepares grids, passes
 * enabled states down a parent-to-children map, and validates the focused control.
 * InitializeControls works over the flat depth-first list built by GetAllControlList.
 * RedrawControls recurses through the map it is given, so a child that is itself a key passes the
 * state on to its own dependents.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using GalleRex.QD81DL96.HSDLFileCnvUtil.App;


namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Ctrl
{
	/// <summary>
	/// フォームのコントロールに関するユーティリティクラス。
	/// </summary>
	public static class CtrlUtil
	{
		/// <summary>
		/// コントロールの初期化を行う。
		/// </summary>
		/// <param name="form">フォーム。</param>
		/// <param name="eventHandler">イベントハンドラ。</param>
		public static void InitializeControls(Control form, EventHandler eventHandler)
		{
			// Each control is tested against the custom types in order and the first match wins
			// through continue; a control matching none is left untouched.
			foreach (Control ctrl in GetAllControlList(form))
			{
				//---- チェックボックス ---------------------------
				CustomCheckBox chk = ctrl as CustomCheckBox;
				if (chk != null)
				{
					chk.CheckedChanged += eventHandler;
					continue;
				}
				//---- ラジオボタン -------------------------------
				CustomRadioButton rdb = ctrl as CustomRadioButton;
				if (rdb != null)
				{
					rdb.CheckedChanged += eventHandler;
					continue;
				}
				//---- コンボボックス -----------------------------
				CustomComboBox cmb = ctrl as CustomComboBox;
				if (cmb != null)
				{
					cmb.SelectedIndexChanged += eventHandler;
					continue;
				}
				//---- テキストボックス ---------------------------
				CustomTextBox txt = ctrl as CustomTextBox;
				if (txt != null)
				{
					txt.TextChanged += eventHandler;
					continue;
				}
				//---- グリッド -----------------------------------
				CustomFlexGrid grd = ctrl as CustomFlexGrid;
				if (grd != null)
				{
					// The grid gets the same handler on its edit-change event, then
					// InitializeControl resets row heights, scroll position and fixed-column
					// resizing.
					grd.ChangeEdit += eventHandler;

					// 初期化
					grd.InitializeControl();
					continue;
				}
			}
		}

		/// <summary>
		/// コントロールに含まれる子コントロールをリストにして返す。
		/// </summary>
		/// <param name="control">コントロール。</param>
		/// <returns>子コントロールのリスト。</returns>
		public static List<Control> GetAllControlList(Control control)
		{
			List<Control> controlList = new List<Control>();
			// The list is depth-first: each child is followed directly by all of its descendants.
			foreach (Control childCtrl in control.Controls)
			{
				controlList.Add(childCtrl);
				// A tab page is added itself, but its children are not collected, so controls
				// inside tab pages get no handler from InitializeControls.
				if (childCtrl is CustomTabPageControl)
				{
					continue;
				}
				controlList.AddRange(GetAllControlList(childCtrl));
			}
			return controlList;
		}

		/// <summary>
		/// コントロールを再描画する。
		/// </summary>
		/// <param name="control">コントロール。</param>
		/// <param name="controlMap">コントロールマップ。</param>
		public static void RedrawControls(Control control, Dictionary<Control, List<Control>> controlMap)
		{
			IControllable ctrl = control as IControllable;
			bool containsKey = controlMap.ContainsKey(control);
			// Nothing happens unless the control is a key in the map and implements IControllable;
			// a control missing from the map ends the recursion.
			if (containsKey && ctrl != null)
			{
				foreach (Control childCtrl in controlMap[control])
				{
					// 活性状態の反映
					childCtrl.Enabled = ctrl.IsControlEnabled;
					// Recursing lets a child that is itself a map key apply its own
					// IsControlEnabled value to its dependents.
					RedrawControls(childCtrl, controlMap);
				}

				// 再描画
				ctrl.DoRedrawedControls();
			}
		}

		/// <summary>
		/// アクティブなコントロールを検査する。
		/// </summary>
		/// <param name="control">アクティブなコントロール。</param>
		/// <param name="isCanceled">処理が中断するかどうか。</param>
		public static void CheckActiveControl(Control control, ref bool isCanceled)
		{
			if (control != null)
			{
				CustomTextBox txt = control as CustomTextBox;
				if (txt != null)
				{
					// A failed text-box validation sets isCanceled and returns here, so the grid
					// focus step below is skipped.
					txt.DoValidate(ref isCanceled);
					if (isCanceled)
					{
						return;
					}
				}
				// When the control is an open cell editor, its parent is a CustomFlexGrid with an
				// Editor, and focus goes back to the grid.
				CustomFlexGrid grd = control.Parent as CustomFlexGrid;
				if ((grd != null) && (grd.Editor != null))
				{
					grd.Focus();
				}
			}
		}
	}
}
