/*
 * Checks that a call on AxHelixProducerEventMulticaster, made as the engine would make it, raises
 * the matching event on the AxHelixProducer it wraps, with that control as the sender and the
 * call's arguments in the event-args fields.
 */
using System;
using AxHelixProducerLib;
using HelixProducerLib;
using Xunit;

namespace lannera.Tests
{
	public class EngineEventTests
	{
		[Fact]
		public void EngineEventsReachTheWrapperHandlersWithTheirFields()
		{
			using (AxHelixProducer producer = new AxHelixProducer())
			{
				AxHelixProducerEventMulticaster sink = new AxHelixProducerEventMulticaster(producer);
				_IProducerCtrlEvents_OnProgressEvent progress = null;
				_IProducerCtrlEvents_OnLogMessageEvent log = null;
				object sender = null;
				producer.OnProgress += (s, e) => { sender = s; progress = e; };
				producer.OnLogMessage += (s, e) => log = e;

				DateTime when = new DateTime(2026, 1, 2, 3, 4, 5);
				// Only the percent and the event type of this call are asserted; its other two
				// arguments are passed through unchecked.
				sink.OnProgress(eProducerCrtlEventType.hxEventEncodeProgress, 42, 1.5, "<p/>");
				sink.OnLogMessage(7, "disk full", when, eLogCategory.hxLogCategoryErrors);

				Assert.Same(producer, sender);
				Assert.Equal(42, progress.lPercentProgress);
				Assert.Equal(eProducerCrtlEventType.hxEventEncodeProgress, progress.eEventType);
				Assert.Equal("disk full", log.bstrMessageString);
				Assert.Equal(when, log.timeStamp);
				Assert.Equal(eLogCategory.hxLogCategoryErrors, log.eLogCategory);
			}
		}
	}
}
