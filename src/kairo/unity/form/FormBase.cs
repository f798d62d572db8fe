/*
 * A window with an id whose Draw does nothing unless overridden; FormManager's GetForm reads a
 * window by list index.
 */
using System.Collections.Generic;

namespace kairo.unity.form
{
	public class FormBase
	{
		public int id_;

		public int GetId()
		{
			return id_;
		}

		public virtual void Draw(kairo.unity.ui.Graphics g)
		{
		}
	}

	/// <summary>The forms on screen, bottom first.</summary>
	public class FormManager : List<FormBase>
	{
		public FormBase GetForm(int index)
		{
			return this[index];
		}
	}
}
