using System;
using System.Runtime.InteropServices;

namespace CMXMLXC10BF.Example
{
	/// <summary>
	/// Checks the XML files named on the command line through an XMLCheck, printing each event
	/// with its arguments, then shows the check list and hides it.
	/// </summary>
	public static class Program
	{
		public static int Main(string[] args)
		{
			if (args.Length == 0)
			{
				Console.WriteLine("usage: CMXMLXC10BF.Example.exe FILE.xml [FILE.xml ...]");
				return 1;
			}
			XMLCheck check = new XMLCheck();
			// Mono does not create the event provider for a component object: the program creates
			// the one that ComEventInterface names and subscribes through it.
			ComEventInterfaceAttribute attribute = (ComEventInterfaceAttribute)typeof(__XMLCheck_Event).GetCustomAttributes(typeof(ComEventInterfaceAttribute), false)[0];
			__XMLCheck_Event events = (__XMLCheck_Event)Activator.CreateInstance(attribute.EventProvider, check);
			events.StartDataCheck += () => Console.WriteLine("StartDataCheck");
			events.SelectStandard += (ref int Cho_Std_In, ref int Cho_SHide_In, ref int Cho_DHide_In, ref int a_InOut) => Console.WriteLine("SelectStandard {0} {1} {2} {3}", Cho_Std_In, Cho_SHide_In, Cho_DHide_In, a_InOut);
			events.SelectStandardDesign += (ref int Cho_St_Span_In, ref int Cho_St_Sup_In, ref int Cho_St_Type_In, ref int Cho_DHide_In, ref int a_InOut) => Console.WriteLine("SelectStandardDesign {0} {1} {2} {3} {4}", Cho_St_Span_In, Cho_St_Sup_In, Cho_St_Type_In, Cho_DHide_In, a_InOut);
			events.__XMLCheck_Event_UpdateStatus += (string a_In, string b_In, ref bool a_InOut) => Console.WriteLine("UpdateStatus {0} {1}", a_In, b_In);
			events.__XMLCheck_Event_UpdateProgress += (float a_In, ref bool a_InOut) => Console.WriteLine("UpdateProgress {0}", a_In);
			events.Finish += () => Console.WriteLine("Finish");
			events.Jump += (a_In, b_In, c_In, d_In, e_In) => Console.WriteLine("Jump {0} {1} {2} {3} {4}", a_In, b_In, c_In, d_In, e_In);
			events.ListHide += () => Console.WriteLine("ListHide");
			foreach (string file in args)
			{
				check.Start(file);
			}
			Console.WriteLine("ShowCheckList {0}", check.ShowCheckList(null));
			check.HideCheckList();
			return 0;
		}
	}
}
