/*
 * Holds one record: an integer id, two strings and an integer. The copy constructor goes through
 * the setters, so the id rule below also binds copies.
 */
using System;

#region Container

namespace DB
{
    public class Cservercache
    {
		private int _id;
		private string _call;
		private string _cache;
		private int _expiredate;


		public Cservercache()
        {
		}
		public Cservercache(Cservercache o) {

			 id = o.id;
			 call = o.call;
			 cache = o.cache;
			 expiredate = o.expiredate;
		}


		#region Get-set

		public int id{
		 get { return _id; }
		 set {
             // The id is write-once. While _id is 0, any value is taken, but after id = 5, even
             // setting 5 again throws.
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

		public string call{
		 get { return _call; }
		 set { _call = value; }
		}

		public string cache{
		 get { return _cache; }
		 set { _cache = value; }
		}

		public int expiredate{
		 get { return _expiredate; }
		 set { _expiredate = value; }
		}


		#endregion
	}

}
#endregion
