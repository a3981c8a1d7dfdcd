/*
 * Holds one record of seven values: an id, three strings and three integers. Only id is guarded,
 * and the copy constructor routes every value through the setters.
 */
using System;

#region Container

namespace DB
{
    public class Csystem_news
    {
		private int _id;
		private int _message_date;
		private string _title;
		private string _message;
		private string _link;
		private int _data_reference;
		private int _active;


		public Csystem_news()
        {
		}
		public Csystem_news(Csystem_news o) {

			 id = o.id;
			 message_date = o.message_date;
			 title = o.title;
			 message = o.message;
			 link = o.link;
			 data_reference = o.data_reference;
			 active = o.active;
		}


		#region Get-set

		public int id{
		 get { return _id; }
		 // The check looks at the stored value, not the new one. With _id at 0, setting 0 leaves
		 // it unset and still writable, while any nonzero value locks it, so id = 3 followed by id
		 // = 4 throws.
		 set {
             if (_id == 0)
             {
                 _id = value;
             }
             else
             {
                 throw new System.ArgumentException("no puedes cambiar el id una vez establecido", "original");
             }
         }
		}

		public int message_date{
		 get { return _message_date; }
		 set { _message_date = value; }
		}

		public string title{
		 get { return _title; }
		 set { _title = value; }
		}

		public string message{
		 get { return _message; }
		 set { _message = value; }
		}

		public string link{
		 get { return _link; }
		 set { _link = value; }
		}

		public int data_reference{
		 get { return _data_reference; }
		 set { _data_reference = value; }
		}

		public int active{
		 get { return _active; }
		 set { _active = value; }
		}


		#endregion
	}

}
#endregion
