using System;
using System.Reflection;
using System.Runtime.InteropServices;

// Общие сведения о сборке предоставляются с помощью следующего набора атрибутов.
// Для изменения информации, связанной со сборкой, необходимо именить значения
// этих атрибутов.
[assembly: AssemblyTitle("Sellezo.TelvaNix")]
[assembly: AssemblyDescription("Библиотека для снятия и загрузки информации с XBee-модуля")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("Example Developer")]
[assembly: AssemblyCopyright("Example Developer")]	
[assembly: AssemblyTrademark("Example Developer")]
[assembly: AssemblyProduct("Sellezo.TelvaNix")]
[assembly: AssemblyCulture("")]
[assembly: AssemblyFlags(AssemblyNameFlags.None)]
[assembly: AssemblyAlgorithmId(System.Configuration.Assemblies.AssemblyHashAlgorithm.None)]

[assembly: AssemblyVersion("1.2.140.20828")]

[assembly: Guid("2B2E6983-722C-4B29-8B50-168F57002346")]
[assembly: ComVisible(false)]
[assembly: AssemblyProjectCreated("18.03.2009")]

namespace System.Reflection
{
    /// <summary>
    /// Date on which the project was created.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, Inherited = false)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public sealed class AssemblyProjectCreated : Attribute
    {
        public AssemblyProjectCreated(string creationDate)
        {
            this.CreationDate = creationDate;
        }

        public string CreationDate { get; private set; }
    }
}
