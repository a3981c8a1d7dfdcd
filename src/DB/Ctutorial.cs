/*
 * Holds one row of fourteen values, eight integers and six strings; every setter throws
 * ArgumentException while the static CtutorialDAO.blocked flag is true. Rows are filled by
 * property assignment or by the copy constructor, both only while that flag is false, and can be
 * read at any time.
 */
using System;

#region Container

namespace DB
{
    public class Ctutorial
    {
		private int _id;
		private int _tutorial;
		private int _step;
		private string _action;
		/// <summary>
		/// positionx and positiony are plain integers with no check, so any values, including
		/// negative ones, are kept as given.
		/// </summary>
		private int _positionx;
		private int _positiony;
		private string _text;
		private int _invert;
		private string _handtype;
		/// <summary>
		/// nextstep is a string, not an integer like step, and nothing here checks that it refers
		/// to another row.
		/// </summary>
		private string _nextstep;
		/// <summary>
		/// slotini and slotend are integers paired with the strings slotiniduelside and
		/// slotendduelside. Each is set separately, so the class does not keep a pair consistent.
		/// </summary>
		private int _slotini;
		private string _slotiniduelside;
		private int _slotend;
		private string _slotendduelside;


		public Ctutorial()
        {
		}
		/// <summary>
		/// Copies all fourteen values through the guarded setters in declaration order; if
		/// CtutorialDAO.blocked is true, the id assignment throws first and the constructor does
		/// not complete. Strings are copied as references, and since strings are immutable, later
		/// assignments to o's properties do not affect the copy.
		/// </summary>
		public Ctutorial(Ctutorial o) {

			 id = o.id;
			 tutorial = o.tutorial;
			 step = o.step;
			 action = o.action;
			 positionx = o.positionx;
			 positiony = o.positiony;
			 text = o.text;
			 invert = o.invert;
			 handtype = o.handtype;
			 nextstep = o.nextstep;
			 slotini = o.slotini;
			 slotiniduelside = o.slotiniduelside;
			 slotend = o.slotend;
			 slotendduelside = o.slotendduelside;
		}


		#region Get-set

		public int id{
		 get { return _id; }
		 set {
             // Unlike the write-once ids of the record classes, this id can be reassigned while
             // unblocked, including back to 0.
             if (CtutorialDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _id = value; }
		}

		public int tutorial{
		 get { return _tutorial; }
		 set {
             if (CtutorialDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _tutorial = value; }
		}

		public int step{
		 get { return _step; }
		 set {
             if (CtutorialDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _step = value; }
		}

		public string action{
		 get { return _action; }
		 set {
             if (CtutorialDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _action = value; }
		}

		public int positionx{
		 get { return _positionx; }
		 set {
             if (CtutorialDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _positionx = value; }
		}

		public int positiony{
		 get { return _positiony; }
		 set {
             if (CtutorialDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _positiony = value; }
		}

		public string text{
		 get { return _text; }
		 set {
             if (CtutorialDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _text = value; }
		}

		/// <summary>
		/// invert is an integer rather than a bool, so values other than 0 and 1 are stored
		/// unchanged.
		/// </summary>
		public int invert{
		 get { return _invert; }
		 set {
             if (CtutorialDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _invert = value; }
		}

		public string handtype{
		 get { return _handtype; }
		 set {
             if (CtutorialDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _handtype = value; }
		}

		public string nextstep{
		 get { return _nextstep; }
		 set {
             if (CtutorialDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _nextstep = value; }
		}

		public int slotini{
		 get { return _slotini; }
		 set {
             if (CtutorialDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _slotini = value; }
		}

		public string slotiniduelside{
		 get { return _slotiniduelside; }
		 set {
             if (CtutorialDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _slotiniduelside = value; }
		}

		public int slotend{
		 get { return _slotend; }
		 set {
             if (CtutorialDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _slotend = value; }
		}

		public string slotendduelside{
		 get { return _slotendduelside; }
		 set {
             if (CtutorialDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             // The flag is checked on every call, so a row filled while unblocked keeps its values
             // but refuses any further write once the flag turns true.
             _slotendduelside = value; }
		}


		#endregion
	}

}
#endregion
