using System;

namespace Ixritra.PM.Decision.UIControls.VirtualGridSupport
{
	/// <summary>
	/// A Member object is used to represent a Member of an on [ OLAP ] dimension.
	/// It keeps track of important parent/child relationship information as well as
	/// supporting the modification of a member's text.
	/// </summary>
	public class Member
	{
		public Member(string uniqueName, string parentUniqueName, int generation, Dimension dimension)
		{
			// A unique name is required; an empty string is rejected just like null.
			if(uniqueName == null || uniqueName.Length < 1)
			{
				throw new ArgumentException("A member must have a unique name.",
					"uniqueName");
			}
			if(generation < 0)
			{
				throw new ArgumentOutOfRangeException("generation", generation, "A member's" +
					" generation must be 0 or greater.");
			}
			if(dimension == null)
			{
				throw new ArgumentNullException("dimension", "A member must be associated" +
					" with a dimension.");
			}
			this._uniqueName = uniqueName;
			// An empty parent name is stored as null, so a member with no parent always reads as
			// null, never as an empty string.
			if(parentUniqueName == null || parentUniqueName.Length > 0)
			{
				this._parentUniqueName = parentUniqueName;
			}
			else
			{
				this._parentUniqueName = null;
			}
			// This overload leaves Text null; use the other overload to set the display text.
			this._text = null;
			this._generation = generation;
			this._dimension = dimension;
		}

		public Member(string uniqueName, string parentUniqueName, string text, int generation, Dimension dimension)
		{
			if(uniqueName == null || uniqueName.Length < 1)
			{
				throw new ArgumentException("A member must have a unique name.",
					"uniqueName");
			}
			if(generation < 0)
			{
				throw new ArgumentOutOfRangeException("generation", generation, "A member's" +
					" generation must be 0 or greater.");
			}
			if(dimension == null)
			{
				throw new ArgumentNullException("dimension", "A member must be associated" +
					" with a dimension.");
			}
			this._uniqueName = uniqueName;
			if(parentUniqueName == null || parentUniqueName.Length > 0)
			{
				this._parentUniqueName = parentUniqueName;
			}
			else
			{
				this._parentUniqueName = null;
			}
			this._text = text;
			this._generation = generation;
			this._dimension = dimension;
		}

		public string UniqueName
		{
			get
			{
				return(this._uniqueName);
			}
			// The setter does not repeat the constructor's check for a null or empty name.
			set
			{
				this._uniqueName = value;
			}
		}

		public string ParentUniqueName
		{
			get
			{
				return(this._parentUniqueName);
			}
			set
			{
				// Keeps the rule that an empty parent name is stored as null.
				if(value == null || value.Length > 0)
				{
					this._parentUniqueName = value;
				}
				else
				{
					this._parentUniqueName = null;
				}
			}
		}

		public string Text
		{
			get
			{
				return(this._text);
			}
			set
			{
				this._text = value;
			}
		}

		public int Generation
		{
			get
			{
				return(this._generation);
			}
			// The setter does not repeat the constructor's check for a negative generation.
			set
			{
				this._generation = value;
			}
		}

		/// <summary>
		/// Level is set by neither constructor and stays -1 until it is assigned.
		/// </summary>
		public int Level
		{
			get
			{
				return(this._level);
			}
			set
			{
				this._level = value;
			}
		}

		public Dimension Dimension
		{
			get
			{
				return(this._dimension);
			}
			set
			{
				this._dimension = value;
			}
		}

		// unique name of this member in the [OLAP] dimension
		private string _uniqueName;
		// unique name of the parent member in the [OLAP] dimension
		private string _parentUniqueName;
		// text of this member
		private string _text;
		// generational position of this member [including root member as 0]
		private int _generation = -1;
		// level depth in the [OLAP] dimension
		private int _level = -1;
		// [OLAP] dimension in which this member exists
		private Dimension _dimension;
	}
}
