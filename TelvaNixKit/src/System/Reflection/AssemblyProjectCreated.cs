/*
 * Assembly-level attribute that carries a project creation date as plain text.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace System.Reflection
{
    //Добавленны класс атрибута включения информации о дате/времени создания проекта
	[AttributeUsage( AttributeTargets.Assembly, Inherited=false)]
	[ComVisibleAttribute(true)]
	public sealed class AssemblyProjectCreated: Attribute
	{ 
		/// <summary>
		/// Kept exactly as passed in; it is not parsed or validated as a date.
		/// </summary>
		string creationDate;        

		public AssemblyProjectCreated( string creationDate ) 
		{
            this.creationDate = creationDate;
        }

        public string CreationDate
		{
			get
			{
				return creationDate;
			}
		}
    }
}
