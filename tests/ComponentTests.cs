/*
 * Tests the components through their interfaces, collecting what each event or owner call receives
 * into lists and comparing the lists with the expected sequence. Events builds the event provider
 * for a component object, and every event test subscribes through it before calling Start. Owner
 * counts reports and asks to cancel after a set number, which bounds how far each wizard gets.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using Xunit;

namespace CMXMLXC10BF.Tests
{
	/// <summary>
	/// An owner for the wizards: it notes each report, and asks to cancel once it has as many
	/// as it is told to take. Mono hands an IDispatch to the component only for a
	/// public top-level class.
	/// </summary>
	public class Owner
		: _IExportOwner
	{
		/// <summary>
		/// Progress is stored as its string and status as "Status1|Status2", so the assertions can
		/// compare one list of strings.
		/// </summary>
		public List<string> Reports = new List<string>();

		public int Take;

		public void UpdateProgress(float Percentage)
		{
			this.Reports.Add(Percentage.ToString());
		}

		public void UpdateStatus(string Status1, string Status2)
		{
			this.Reports.Add(Status1 + "|" + Status2);
		}

		public bool QuestionCancel()
		{
			// With Take = 3 the answer is false after 1 and 2 reports and true after 3, so the
			// export wizard stops after "XMLExport|", "50" and "100". With Take = 0 it cancels at
			// the first question.
			return this.Reports.Count >= this.Take;
		}
	}

	public class ComponentTests
	{
		/// <summary>
		/// Mono does not create the event provider for a component object, so the tests do the
		/// runtime's part: the provider named by ComEventInterface, with the component as argument.
		/// </summary>
		private static __XMLCheck_Event Events(object component)
		{
			// Indexing [0] throws if the attribute is not on the interface, so the provider type
			// always comes from the attribute.
			ComEventInterfaceAttribute attribute = (ComEventInterfaceAttribute)typeof(__XMLCheck_Event).GetCustomAttributes(typeof(ComEventInterfaceAttribute), false)[0];
			// The component is the provider's constructor argument; if that constructor throws,
			// reflection wraps the exception in a TargetInvocationException.
			return (__XMLCheck_Event)Activator.CreateInstance(attribute.EventProvider, component);
		}

		[Fact]
		public void CheckAFileRaisesItsEventsInOrder()
		{
			XMLCheck check = new XMLCheck();
			__XMLCheck_Event events = Events(check);
			List<string> seen = new List<string>();
			events.StartDataCheck += () => seen.Add("StartDataCheck");
			events.__XMLCheck_Event_UpdateStatus += (string a_In, string b_In, ref bool a_InOut) => seen.Add("UpdateStatus " + a_In + " " + b_In);
			events.__XMLCheck_Event_UpdateProgress += (float a_In, ref bool a_InOut) => seen.Add("UpdateProgress " + a_In);
			events.Finish += () => seen.Add("Finish");

			check.Start("a.xml", "first");

			Assert.Equal(new[] { "StartDataCheck", "UpdateStatus a.xml first", "UpdateProgress 50", "UpdateProgress 100", "Finish" }, seen);
		}

		[Fact]
		public void HandlersAnswerTheStandardAndCancelTheCheck()
		{
			XMLCheck check = new XMLCheck();
			__XMLCheck_Event events = Events(check);
			List<float> progress = new List<float>();
			events.SelectStandard += (ref int Cho_Std_In, ref int Cho_SHide_In, ref int Cho_DHide_In, ref int a_InOut) => Cho_Std_In = 3;
			events.__XMLCheck_Event_UpdateProgress += (float a_In, ref bool a_InOut) =>
			{
				progress.Add(a_In);
				// Cancels at the first report, so the 100 report never arrives.
				a_InOut = true;
			};

			check.Start("a.xml");

			Assert.Equal(3, check.ShowCheckSetting(null));
			Assert.Equal(new[] { 50f }, progress);
		}

		[Fact]
		public void CheckListJumpsToEachFileCheckedUntilReset()
		{
			XMLCheck check = new XMLCheck();
			__XMLCheck_Event events = Events(check);
			List<string> jumps = new List<string>();
			bool hidden = false;
			events.Jump += (a_In, b_In, c_In, d_In, e_In) => jumps.Add(string.Join("|", a_In, b_In, c_In, d_In, e_In));
			events.ListHide += () => hidden = true;
			check.Start("a.xml");
			check.Start("b.xml");

			Assert.Equal(2, check.ShowCheckList(null, "p1", "p2"));
			Assert.Equal(new[] { "a.xml|p1|p2||", "b.xml|p1|p2||" }, jumps);
			check.HideCheckList();
			Assert.True(hidden);
			check.ResetDataCheck();
			// The reset clears the files the list holds, so nothing jumps and the count stays at
			// 2.
			Assert.Equal(0, check.ShowCheckList(null));
			Assert.Equal(2, jumps.Count);
		}

		[Fact]
		public void SetSystemRestrictReturnsWhatIsSet()
		{
			XMLCheck check = new XMLCheck();
			XMLExport export = new XMLExport();

			Assert.True(check.SetSystemRestrict(false, true, 0));
			Assert.False(check.SetSystemRestrict(true, false, 0));
			Assert.True(export.SetSystemRestrict(false, true, 0));
			Assert.False(export.SetSystemRestrict(true, false, 0));
		}

		[Fact]
		public void WizardsReportToTheirOwnerUntilItCancels()
		{
			Owner exportOwner = new Owner { Take = 3 };
			Owner importOwner = new Owner { Take = 1 };
			Owner photoOwner = new Owner { Take = 2 };
			XMLCheck check = new XMLCheck();
			__XMLCheck_Event events = Events(check);
			List<string> relayed = new List<string>();
			events.__XMLCheck_Event_UpdateStatus += (string a_In, string b_In, ref bool a_InOut) => relayed.Add(a_In);
			events.__XMLCheck_Event_UpdateProgress += (float a_In, ref bool a_InOut) =>
			{
				relayed.Add(a_In.ToString());
				a_InOut = true;
			};

			new XMLExport().StartWizard(exportOwner);
			new XMLImport().StartWizard(importOwner);
			new PhotoImport().StartWizard(photoOwner);
			// The check is the owner here, so its handlers receive the wizard's reports, and the
			// a_InOut set to true stops the wizard after "50".
			new XMLExport().StartWizard(check);

			Assert.Equal(new[] { "XMLExport|", "50", "100" }, exportOwner.Reports);
			Assert.Equal(new[] { "XMLImport|" }, importOwner.Reports);
			Assert.Equal(new[] { "PhotoImport|", "50" }, photoOwner.Reports);
			Assert.Equal(new[] { "XMLExport", "50" }, relayed);
		}

		[Fact]
		public void IExportOwnerTakesReportsAndNeverCancels()
		{
			IExportOwner owner = new IExportOwner();

			owner.UpdateProgress(50);
			owner.UpdateStatus("a", "b");

			Assert.False(owner.QuestionCancel());
		}

		[Fact]
		public void SubscriptionsAddAndRemoveOneHandlerEach()
		{
			XMLCheck check = new XMLCheck();
			__XMLCheck_Event events = Events(check);
			int first = 0;
			int second = 0;
			__XMLCheck_FinishEventHandler one = () => first++;
			__XMLCheck_FinishEventHandler two = () => second++;

			// Removing before any add must leave nothing behind, so one is counted twice below and
			// not once.
			events.Finish -= one;
			events.Finish += one;
			events.Finish += one;
			events.Finish += two;
			check.Start("a.xml");
			Assert.Equal(new[] { 2, 1 }, new[] { first, second });

			events.Finish -= one;
			// A new lambda matches no subscribed handler, so this removal leaves the count
			// unchanged.
			events.Finish -= () => { };
			check.Start("a.xml");
			Assert.Equal(new[] { 3, 2 }, new[] { first, second });

			events.Finish -= one;
			events.Finish -= two;
			check.Start("a.xml");
			Assert.Equal(new[] { 3, 2 }, new[] { first, second });

			events.Finish += two;
			check.Start("a.xml");
			Assert.Equal(new[] { 3, 3 }, new[] { first, second });
		}

		[Fact]
		public void RefArgumentsGoBackAsHandlersLeaveThem()
		{
			XMLCheck check = new XMLCheck();
			__XMLCheck_Event events = Events(check);
			List<int> spans = new List<int>();
			__XMLCheck_SelectStandardEventHandler standard = (ref int Cho_Std_In, ref int Cho_SHide_In, ref int Cho_DHide_In, ref int a_InOut) => Cho_Std_In += 4;
			events.SelectStandard += standard;
			events.SelectStandardDesign += (ref int Cho_St_Span_In, ref int Cho_St_Sup_In, ref int Cho_St_Type_In, ref int Cho_DHide_In, ref int a_InOut) =>
			{
				spans.Add(Cho_St_Span_In);
				Cho_St_Span_In = 7;
			};
			check.Start("a.xml");
			events.SelectStandard -= standard;

			// The design handler's sink has no SelectStandard handler: the standard comes back as passed.
			check.Start("b.xml");

			// The first Start passes span 0, the handler leaves 7, and b.xml receives that 7.
			Assert.Equal(new[] { 0, 7 }, spans);
			// 0 + 4 from the first Start comes back unchanged from the second.
			Assert.Equal(4, check.ShowCheckSetting(null));
		}

		[Fact]
		public void EventProviderNeedsAConnectionPointContainer()
		{
			// XMLExport is not a connection point container, so the provider's constructor fails
			// with an InvalidCastException that reflection wraps.
			TargetInvocationException thrown = Assert.Throws<TargetInvocationException>(() => Events(new XMLExport()));

			Assert.IsType<InvalidCastException>(thrown.InnerException);
		}
	}
}
