/*
 * Holds one row of eleven values, five integers and six strings; every setter throws
 * ArgumentException while the static Ctutorial_sectionsDAO.blocked flag is true. It differs from
 * the Ctutorial row by a string section in place of the tutorial number and a buttonname string in
 * place of the slot fields. Values can be written only while the flag is false, including through
 * the copy constructor.
 */
using System;

#region Container

namespace DB
{
    public class Ctutorial_sections
    {
		private int _id;
		/// <summary>
		/// section is a plain string with no check for null, empty or repeated values across rows.
		/// </summary>
		private string _section;
		private int _step;
		private string _action;
		private int _positionx;
		private int _positiony;
		private string _text;
		private int _invert;
		private string _handtype;
		private string _nextstep;
		private string _buttonname;


		public Ctutorial_sections()
        {
		}
		/// <summary>
		/// Copies all eleven values through the guarded setters. If the flag is true, the id
		/// assignment throws and no instance is returned; a null o throws NullReferenceException on
		/// its first read.
		/// </summary>
		public Ctutorial_sections(Ctutorial_sections o) {

			 id = o.id;
			 section = o.section;
			 step = o.step;
			 action = o.action;
			 positionx = o.positionx;
			 positiony = o.positiony;
			 text = o.text;
			 invert = o.invert;
			 handtype = o.handtype;
			 nextstep = o.nextstep;
			 buttonname = o.buttonname;
		}


		#region Get-set

		public int id{
		 get { return _id; }
		 set {
             // There is no write-once rule on this id, so while unblocked it may be overwritten
             // any number of times.
             if (Ctutorial_sectionsDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _id = value; }
		}

		public string section{
		 get { return _section; }
		 set {
             if (Ctutorial_sectionsDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _section = value; }
		}

		public int step{
		 get { return _step; }
		 set {
             if (Ctutorial_sectionsDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _step = value; }
		}

		public string action{
		 get { return _action; }
		 set {
             if (Ctutorial_sectionsDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _action = value; }
		}

		public int positionx{
		 get { return _positionx; }
		 set {
             if (Ctutorial_sectionsDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _positionx = value; }
		}

		public int positiony{
		 get { return _positiony; }
		 set {
             if (Ctutorial_sectionsDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _positiony = value; }
		}

		public string text{
		 get { return _text; }
		 set {
             if (Ctutorial_sectionsDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _text = value; }
		}

		/// <summary>
		/// invert is stored as an integer, so any value, not only 0 or 1, is kept.
		/// </summary>
		public int invert{
		 get { return _invert; }
		 set {
             if (Ctutorial_sectionsDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _invert = value; }
		}

		public string handtype{
		 get { return _handtype; }
		 set {
             if (Ctutorial_sectionsDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _handtype = value; }
		}

		public string nextstep{
		 get { return _nextstep; }
		 set {
             if (Ctutorial_sectionsDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _nextstep = value; }
		}

		/// <summary>
		/// buttonname is stored as given, and nothing here checks that it names an existing button.
		/// </summary>
		public string buttonname{
		 get { return _buttonname; }
		 set {
             if (Ctutorial_sectionsDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             // As in every setter, the check precedes the store, so a throw leaves the previous
             // buttonname in place.
             _buttonname = value; }
		}


		#endregion
	}

}
#endregion
