/*
 * Parses each Event's eventCondition and actionParams JSON text into WaveEvent and WaveAction
 * objects. Each result is bundled with the original event and its type into a FullEvent. A
 * non-empty filter keeps only events whose comment contains it. Results keep the input order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using Wave_API_Communicator.Models;

namespace Wave_API_Communicator.Logic
{
    internal class GetFullEvent
    {
        public static List<FullEvent> GetFullEvents(List<Event> events, string filter = "")
        {
            // Lets quoted numbers such as "5" fill numeric properties when deserializing. The
            // write setting only matters if these options are used to serialize.
            JsonSerializerOptions jso = new JsonSerializerOptions
            {
                NumberHandling = System.Text.Json.Serialization.JsonNumberHandling.AllowReadingFromString |
                         System.Text.Json.Serialization.JsonNumberHandling.WriteAsString
            };

            List<FullEvent> FullEventList = new List<FullEvent>();

            // A null or empty filter takes the unfiltered branch, which keeps every event.
            if (!String.IsNullOrEmpty(filter))
            {
                foreach (Event Event in events)
                {
                    // The match is a case-sensitive substring test, so filter "door" matches
                    // "Front door" but not "Door". Because & evaluates both sides, a null comment
                    // throws in Contains.
                    if (Event.comment.Contains(filter) & Event.comment != string.Empty)
                    {
                        FullEvent FullEvent = new FullEvent();
                        // A null or malformed eventCondition or actionParams makes Deserialize
                        // throw, which ends the whole call without returning a partial list.
                        WaveEvent EventObject = JsonSerializer.Deserialize<WaveEvent>(Event.eventCondition, jso);

                        WaveAction ActionObject = JsonSerializer.Deserialize<WaveAction>(Event.actionParams, jso);

                        FullEvent.Event = Event;
                        FullEvent.WaveEvent = EventObject;
                        FullEvent.WaveAction = ActionObject;
                        FullEvent.EventType = Event.eventType;

                        FullEventList.Add(FullEvent);
                    }

                }
            }
            else
            {

                // Does the same parsing as the filtered branch, but for every event.
                foreach (Event Event in events)
                {
                    FullEvent FullEvent = new FullEvent();
                    WaveEvent EventObject = JsonSerializer.Deserialize<WaveEvent>(Event.eventCondition, jso);

                    WaveAction ActionObject = JsonSerializer.Deserialize<WaveAction>(Event.actionParams, jso);

                    FullEvent.Event = Event;
                    FullEvent.WaveEvent = EventObject;
                    FullEvent.WaveAction = ActionObject;
                    FullEvent.EventType = Event.eventType;

                    FullEventList.Add(FullEvent);
                }

            }

            return FullEventList;
        }
    }
}
