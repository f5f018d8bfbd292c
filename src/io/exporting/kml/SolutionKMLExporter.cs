/*
 * Writes a route-planning solution to an output stream as a KML document. The document has a
 * header with line and pin styles, one LineString placemark per route that has element details,
 * then point placemarks for each route's start, visited elements and end, and finally the closing
 * tags. export fixes the order: writeKmlHeader, then writeSolution, then writePlaceMarks, then
 * writeEndDocument. writeSolution pushes each route through writeRoute, which prints the route
 * line at once and returns its point placemarks as strings, so every line placemark comes before
 * every point placemark. A second group of instance methods builds point placemarks from live
 * route objects and their controllers rather than from solution data.
 */
using IKVM.Attributes;
using IKVM.Runtime;
using System;
using System.Runtime.CompilerServices;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.bucket.route.controller.detail;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.resource;
using System.Text;
namespace com.draravan.jopt.io.exporting.kml{
#nullable enable
	/// <summary>
	/// Turns a solution into KML text through one PrintWriter. The export path uses static helpers
	/// only. Instance state (exportTitle, placeMarkPoints) is reached only by the instance helpers
	/// near the end of the class, and export does not call them.
	/// </summary>
	public class SolutionKMLExporter : global::java.lang.Object
	{
		/// <summary>
		/// KML allows basic HTML-tags inside the description-section.
		/// See <a href="https://developers.google.com/kml/documentation/kmlreference#description">kml tags</a> 
		/// </summary>
		private const global::System.String BREAK_TAG = "<br/>";

		internal global::System.String? exportTitle;

		/// <summary>
		/// Ten hex color strings. writeKmlHeader emits one "colorN" style per entry, and writeRoute
		/// picks an entry by route id. Both receive the same array, so the style ids written and
		/// the ids referenced stay in step as long as one array is passed to both.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private|IKVM.Attributes.Modifiers.Static|IKVM.Attributes.Modifiers.Final)]
		private static global::System.String[] COLORS;

		/// <summary>
		/// The header writes the same three icon addresses as string literals rather than reading
		/// these constants, so changing a constant alone does not change the styles written to the
		/// document.
		/// </summary>
		private const global::System.String URL_RES = "https://maps.google.com/mapfiles/kml/pushpin/blue-pushpin.png";

		private const global::System.String URL_TWGN = "https://maps.google.com/mapfiles/kml/pushpin/ylw-pushpin.png";

		private const global::System.String URL_EVENT = "https://maps.google.com/mapfiles/kml/pushpin/grn-pushpin.png";

		/// <summary>
		/// Holds placemark strings added through addPlaceMarkPoint. It is created empty by the
		/// constructor and is separate from the list that writeRoute builds and export writes.
		/// </summary>
		[global::IKVM.Attributes.Signature("Ljava/util/List<Ljava/lang/String;>;")]
		private global::java.util.List placeMarkPoints;

		static SolutionKMLExporter()
		{
			// Each entry is six hex digits. writeKmlHeader prefixes "ff" as the alpha byte to form
			// the full eight-digit KML color value.
			COLORS = new global::System.String[]{ "aa0000", "00aa00", "0000aa", "cc6600", "cc0066", "0099cc", "999900", "003300", "003333", "660099" };
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void DoNothing()
		{
		}

		/// <summary>
		/// Appends a numeric character reference padded to at least three digits. For example, 9
		/// gets "00" and becomes "&amp;#009;", 45 gets "0" and becomes "&amp;#045;", and 123 gets
		/// no padding and becomes "&amp;#123;". code must not be null, because intValue is called
		/// on it unguarded.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void addCharEntity(global::java.lang.Integer? code, global::java.lang.StringBuilder? builder)
		{
			global::System.String padding = "";
			if (code.intValue() <= 9)
			{
				padding = "00";
			}
			else if (code.intValue() <= 99)
			{
				padding = "0";
			}
			// Padding and digits are joined first, so the entity always has at least three digits
			// between "&#" and ";".
			global::System.String entityNumber = new global::java.lang.StringBuilder().append(padding).append(code.toString()).toString();
			builder.append(new global::java.lang.StringBuilder().append("&#").append(entityNumber).append(";").toString());
		}

		/// <summary>
		/// Builds one point placemark for a visited route element from solution data. The name is
		/// namePrefix plus the element id, and the description lists general timing, the load
		/// exchange before and after the visit, and violations. The placemark is placed at position
		/// with altitude 10. writeRoute calls it with the "DefaultNodeStyle" id and an empty
		/// prefix.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static global::System.String createPlacemarkPointNode(global::com.draravan.jopt.config.types.RouteElementDetail? detail, global::com.draravan.jopt.config.types.Position? position, global::System.String? styleId, global::System.String? namePrefix)
		{
			// The violation section depends on the Optional. If it is absent, no violation header
			// is written at all. If it is present but empty, the header is followed by "NO
			// VIOLATIONS". Otherwise each violation goes on its own line.
			global::java.lang.StringBuilder violationText = new global::java.lang.StringBuilder();
			global::java.util.Optional violationsOpt = detail.nodeViolations();
			global::java.util.List? violations = null;
			if (violationsOpt.isPresent())
			{
				violations = (global::java.util.List)violationsOpt.get();
				violationText.append("======== Violation ========");
				if (violations.isEmpty())
				{
					violationText.append("<br/>NO VIOLATIONS");
				}
				else
				{
					// ViolationAppendConsumer appends a newline plus the violation's toString for
					// each entry, in list order.
					violations.forEach(new global::com.draravan.jopt.io.exporting.kml.SolutionKMLExporter.ViolationAppendConsumer(violationText));
				}
			}
			// loadText stays empty unless a depot state is present. The after-visit block reads
			// its length to decide whether a "---" separator is needed.
			global::System.String loadText = "";
			global::java.util.Optional beforeDepotOpt = detail.beforeVisitNodeDepot();
			global::com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot? beforeDepot = null;
			global::java.util.Iterator? beforeItems = null;
			global::com.draravan.jopt.member.unit.pnd.load.ILoad? beforeLoad = null;
			// The before-visit section is written only when the depot Optional is present. A
			// present depot with no items still gets the section heading and no item lines.
			if (beforeDepotOpt.isPresent())
			{
				beforeDepot = (global::com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot)beforeDepotOpt.get();
				loadText = "<br/>====== Load Exchange ======";
				loadText = new global::java.lang.StringBuilder().append(loadText).append(global::com.draravan.jopt.io.exporting.kml.SolutionKMLExporter.BREAK_TAG).append("<u>Before visit:</u>").toString();
				beforeItems = beforeDepot.getItems().iterator();
				while (true)
				{
					if (!beforeItems.hasNext())
					{
						break;
					}
					beforeLoad = (global::com.draravan.jopt.member.unit.pnd.load.ILoad)beforeItems.next();
					// Each load becomes "<id>: <value> (supply)" or "(request)", passed through
					// forHTML. isRequest false means supply, so a load with id L1, value 5 and
					// isRequest false reads "L1: 5 (supply)".
					loadText = new global::java.lang.StringBuilder().append(loadText).append(forHTML(new global::java.lang.StringBuilder().append(global::com.draravan.jopt.io.exporting.kml.SolutionKMLExporter.BREAK_TAG).append(beforeLoad.getId()).append(": ").append(beforeLoad.getLoadValue()).append(!beforeLoad.isRequest() ? " (supply)" : " (request)").toString())).toString();
				}
			}
			// The after-visit section mirrors the before-visit one, with the same item format.
			global::java.util.Optional afterDepotOpt = detail.afterVisitNodeDepot();
			global::com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot? afterDepot = null;
			global::java.util.Iterator? afterItems = null;
			global::com.draravan.jopt.member.unit.pnd.load.ILoad? afterLoad = null;
			if (afterDepotOpt.isPresent())
			{
				afterDepot = (global::com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot)afterDepotOpt.get();
				// The "---" separator appears only when the before-visit section produced text, so
				// that an after-visit-only node starts directly with its heading.
				if (loadText.Length != 0)
				{
					loadText = new global::java.lang.StringBuilder().append(loadText).append(global::com.draravan.jopt.io.exporting.kml.SolutionKMLExporter.BREAK_TAG).append("---").toString();
				}
				loadText = new global::java.lang.StringBuilder().append(loadText).append(global::com.draravan.jopt.io.exporting.kml.SolutionKMLExporter.BREAK_TAG).append("<u>After visit:</u>").toString();
				afterItems = afterDepot.getItems().iterator();
				while (true)
				{
					if (!afterItems.hasNext())
					{
						break;
					}
					afterLoad = (global::com.draravan.jopt.member.unit.pnd.load.ILoad)afterItems.next();
					loadText = new global::java.lang.StringBuilder().append(loadText).append(forHTML(new global::java.lang.StringBuilder().append(global::com.draravan.jopt.io.exporting.kml.SolutionKMLExporter.BREAK_TAG).append(afterLoad.getId()).append(": ").append(afterLoad.getLoadValue()).append(!afterLoad.isRequest() ? " (supply)" : " (request)").toString())).toString();
				}
			}
			global::System.String extraText = "";

			// Duration is cast from Duration.toMinutes, which drops partial minutes, so 90 seconds
			// shows as 1 [min]. Arrival and departure go through millisTodate, so the times follow
			// the default time zone. The visitor id is escaped. extraText is empty here and adds
			// nothing.
			global::System.String description = new global::java.lang.StringBuilder().append("<description>========= General =========").append(global::com.draravan.jopt.io.exporting.kml.SolutionKMLExporter.BREAK_TAG).append("Visitor: ").append(forHTML(detail.visitorId())).append(global::com.draravan.jopt.io.exporting.kml.SolutionKMLExporter.BREAK_TAG).append("Arrival: ").append(millisTodate(detail.arrivalTime().toEpochMilli())).append(global::com.draravan.jopt.io.exporting.kml.SolutionKMLExporter.BREAK_TAG).append("Visit duration: ").append((int)detail.durationTime().toMinutes()).append(" [min]").append(global::com.draravan.jopt.io.exporting.kml.SolutionKMLExporter.BREAK_TAG).append("Departure: ").append(millisTodate(detail.departureTime().toEpochMilli())).append(extraText).append(loadText).append(global::com.draravan.jopt.io.exporting.kml.SolutionKMLExporter.BREAK_TAG).append(forHTML(violationText.toString())).append("</description>").toString();
			global::System.String prefix = "";
			global::System.String styleUrl = new global::java.lang.StringBuilder().append("<styleUrl>#").append(styleId).append("</styleUrl> ").toString();
			// KML coordinates are longitude first, then latitude, then altitude. Point placemarks
			// use a fixed altitude of 10, while route line vertices use 1000.
			global::System.String placemark = new global::java.lang.StringBuilder().append(prefix).append("<Placemark><name>").append(forHTML(new global::java.lang.StringBuilder().append(namePrefix).append(detail.elementId()).toString())).append("</name>").append(styleUrl).append(description).append("<Point><coordinates>").append(position.longitude()).append(",").append(position.latitude()).append(",10</coordinates></Point></Placemark>").toString();
			return placemark;
		}

		/// <summary>
		/// Builds the start or end pin of a route. The name is "Start - " or "End - " followed by
		/// elementId. The resource id appears in a description only when it differs from elementId.
		/// For example, start element "D1" with resource "R1" yields the name "Start - D1" plus a
		/// "Visting Resource: R1" description, while an element id equal to the resource id yields
		/// no description.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static global::System.String createStartEndPlacemarkPoint(global::System.String? elementId, global::System.String? resourceId, global::com.draravan.jopt.config.types.Position? position, global::System.String? styleId, global::System.Boolean isStart)
		{
			int start = isStart ? 1 : 0;
			global::System.String? label = "";
			if (start != 0)
			{
				label = "Start - ";
			}
			if (start == 0)
			{
				label = "End - ";
			}
			global::System.String prefix = "";
			global::System.String styleUrl = new global::java.lang.StringBuilder().append("<styleUrl>#").append(styleId).append("</styleUrl> ").toString();
			global::System.String description = "";
			// The comparison calls Equals on elementId, so elementId has to be non-null here.
			if (!(elementId).Equals(resourceId))
			{
				description = new global::java.lang.StringBuilder().append("<description><br/>Visting Resource: ").append(forHTML(resourceId)).append("</description>").toString();
			}
			return new global::java.lang.StringBuilder().append(prefix).append("<Placemark><name>").append(forHTML(new global::java.lang.StringBuilder().append(label).append(elementId).toString())).append("</name> ").append(styleUrl).append(description).append("<Point><coordinates>").append(position.longitude()).append(",").append(position.latitude()).append(",10</coordinates></Point></Placemark>").toString();
		}

		/// <summary>
		/// Finds a trip in the route's trip list whose from and to element ids both equal the given
		/// ids. It returns an empty Optional when the route has no trips or when nothing matches.
		/// findAny makes no promise about which match is returned when several trips share the same
		/// pair of ids.
		/// </summary>
		[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/config/types/ResourceTrip;>;>;Ljava/lang/String;Ljava/lang/String;)Ljava/util/Optional<Lcom/draravan/jopt/config/types/ResourceTrip;>;")]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static global::java.util.Optional extractResoureTrip(global::java.util.Optional? trips, global::System.String? fromId, global::System.String? toId)
		{
			global::java.util.Optional result = global::java.util.Optional.empty();
			if (trips.isPresent())
			{
				result = ((global::java.util.List)trips.get()).stream().filter(new global::com.draravan.jopt.io.exporting.kml.SolutionKMLExporter.ResourceTripMatchPredicate(fromId, toId)).findAny();
			}
			return result;
		}

		/// <summary>
		/// Escapes text for KML names and descriptions. '&lt;', '&gt;', '&amp;' and '"' become
		/// named entities. Every other ASCII punctuation character and tab becomes a three-digit
		/// numeric entity through addCharEntity. Letters, digits, space, newline and non-ASCII
		/// characters pass through unchanged. For example, "A&amp;B-1" becomes
		/// "A&amp;amp;B&amp;#045;1", and an empty string returns an empty string.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static global::System.String forHTML(global::System.String? text)
		{
			global::java.lang.StringBuilder result = new global::java.lang.StringBuilder();
			// StringCharacterIterator walks the string by UTF-16 unit. current() returns DONE
			// (65535) at once for an empty string, so the loop does not run.
			global::java.text.StringCharacterIterator iterator = new global::java.text.StringCharacterIterator(text);
			int character = iterator.current();
			while (true)
			{
				// 65535 is CharacterIterator.DONE, which next() returns after the last character.
				// A literal U+FFFF in the text would also end the loop early.
				if (character == 65535)
				{
					break;
				}
				// The branches compare against ASCII codes: 60 '<', 62 '>', 38 '&', 34 '"', 9 tab.
				// The remaining branches cover the ranges 33–47, 58–64, 91–96 and 123–126.
				if (character == 60)
				{
					result.append("&lt;");
				}
				else if (character == 62)
				{
					result.append("&gt;");
				}
				else if (character == 38)
				{
					result.append("&amp;");
				}
				else if (character == 34)
				{
					result.append("&quot;");
				}
				else if (character == 9)
				{
					addCharEntity(global::java.lang.Integer.valueOf(9), result);
				}
				else if (character == 33)
				{
					addCharEntity(global::java.lang.Integer.valueOf(33), result);
				}
				else if (character == 35)
				{
					addCharEntity(global::java.lang.Integer.valueOf(35), result);
				}
				else if (character == 36)
				{
					addCharEntity(global::java.lang.Integer.valueOf(36), result);
				}
				else if (character == 37)
				{
					addCharEntity(global::java.lang.Integer.valueOf(37), result);
				}
				else if (character == 39)
				{
					addCharEntity(global::java.lang.Integer.valueOf(39), result);
				}
				else if (character == 40)
				{
					addCharEntity(global::java.lang.Integer.valueOf(40), result);
				}
				else if (character == 41)
				{
					addCharEntity(global::java.lang.Integer.valueOf(41), result);
				}
				else if (character == 42)
				{
					addCharEntity(global::java.lang.Integer.valueOf(42), result);
				}
				else if (character == 43)
				{
					addCharEntity(global::java.lang.Integer.valueOf(43), result);
				}
				else if (character == 44)
				{
					addCharEntity(global::java.lang.Integer.valueOf(44), result);
				}
				else if (character == 45)
				{
					addCharEntity(global::java.lang.Integer.valueOf(45), result);
				}
				else if (character == 46)
				{
					addCharEntity(global::java.lang.Integer.valueOf(46), result);
				}
				else if (character == 47)
				{
					addCharEntity(global::java.lang.Integer.valueOf(47), result);
				}
				else if (character == 58)
				{
					addCharEntity(global::java.lang.Integer.valueOf(58), result);
				}
				else if (character == 59)
				{
					addCharEntity(global::java.lang.Integer.valueOf(59), result);
				}
				else if (character == 61)
				{
					addCharEntity(global::java.lang.Integer.valueOf(61), result);
				}
				else if (character == 63)
				{
					addCharEntity(global::java.lang.Integer.valueOf(63), result);
				}
				else if (character == 64)
				{
					addCharEntity(global::java.lang.Integer.valueOf(64), result);
				}
				else if (character == 91)
				{
					addCharEntity(global::java.lang.Integer.valueOf(91), result);
				}
				else if (character == 92)
				{
					addCharEntity(global::java.lang.Integer.valueOf(92), result);
				}
				else if (character == 93)
				{
					addCharEntity(global::java.lang.Integer.valueOf(93), result);
				}
				else if (character == 94)
				{
					addCharEntity(global::java.lang.Integer.valueOf(94), result);
				}
				else if (character == 95)
				{
					addCharEntity(global::java.lang.Integer.valueOf(95), result);
				}
				else if (character == 96)
				{
					addCharEntity(global::java.lang.Integer.valueOf(96), result);
				}
				else if (character == 123)
				{
					addCharEntity(global::java.lang.Integer.valueOf(123), result);
				}
				else if (character == 124)
				{
					addCharEntity(global::java.lang.Integer.valueOf(124), result);
				}
				else if (character == 125)
				{
					addCharEntity(global::java.lang.Integer.valueOf(125), result);
				}
				else if (character == 126)
				{
					addCharEntity(global::java.lang.Integer.valueOf(126), result);
				}
				else
				{
					// Any character not matched above, including surrogate halves of non-ASCII
					// text, is copied as-is.
					result.append((char)character);
				}
				character = iterator.next();
			}
			return result.toString();
		}

		/// <summary>
		/// Builds a node placemark from a live route. Timing comes from the route's detail
		/// controller and violations come from its cost controller. When withDetails is false, the
		/// description holds only the visiting resource. Coordinates are passed in rather than read
		/// from the node, and the altitude is fixed at 10.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private global::System.String generatePlacemarkPointINode(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute? route, global::com.draravan.jopt.member.unit.node.INode? node, global::System.Double latitude, global::System.Double longitude, global::System.String? styleId, global::System.String? namePrefix, global::System.Boolean withDetails)
		{
			int details = withDetails ? 1 : 0;
			global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailController? detailController = route.getRouteElementsDetailController();
			global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem? detailItem = detailController.getElementDetails(node);
			global::com.draravan.jopt.member.bucket.route.controller.costandviolation.ILogicRouteCostAndViolationController? costController = route.getRouteCostAndViolationController();
			// Violations are fetched before the details check, so the cost controller is queried
			// even when withDetails is false and the list goes unused.
			global::java.util.List? violations = costController.getNodeViolations(((global::com.draravan.jopt.member.unit.IOptimizationElement)node).getId());
			global::java.lang.StringBuilder violationText = new global::java.lang.StringBuilder();
			global::java.util.Iterator? violationIterator = null;
			global::com.draravan.jopt.member.unit.violation.IViolation? violation = null;
			global::System.String? extra, header;
			global::com.draravan.jopt.member.unit.node.INode? element = null;
			int openingIndex;
			global::com.draravan.jopt.member.unit.hours.TimeWindow? timeWindow = null;
			global::System.String? description;
			// In detailed mode each violation is appended as a newline plus its toString, and "NO
			// VIOLATIONS" is written when the result is empty.
			if (details != 0)
			{
				violationIterator = violations.iterator();
				while (true)
				{
					if (!violationIterator.hasNext())
					{
						break;
					}
					violation = (global::com.draravan.jopt.member.unit.violation.IViolation)violationIterator.next();
					violationText.append(new global::java.lang.StringBuilder().append("\n").append((object)violation).toString());
				}
				if (violationText.toString().Length == 0)
				{
					violationText.append("NO VIOLATIONS");
				}
				extra = "";
				header = "";
				// The opening-hours header is added only when the detail item's element is an
				// INode. The chosen opening-hours index selects which duty-hours entry's time
				// window is shown, so that index must be valid for the element's duty-hours list.
				if ((object)detailItem.getElement() is global::com.draravan.jopt.member.unit.node.INode)
				{
					element = (global::com.draravan.jopt.member.unit.node.INode)detailItem.getElement();
					openingIndex = detailItem.getChosenOpeningHoursIndex();
					timeWindow = ((global::com.draravan.jopt.member.unit.hours.IDutyHours)((global::com.draravan.jopt.member.unit.IOptimizationElement)element).getDutyHours().get(openingIndex)).getTimeWindow();
					header = new global::java.lang.StringBuilder().append("Open: ").append(millis2date(timeWindow.getHoursBeginInMillis())).append(" to ").append(millis2date(timeWindow.getHoursEndInMillis())).append(global::com.draravan.jopt.io.exporting.kml.SolutionKMLExporter.BREAK_TAG).toString();
					if (element.isUseJointVisitDuration())
					{
						// Added only for nodes that use a joint visit duration. It is placed after
						// the visiting resource line in the description.
						extra = "<br/>Wants to be part of a cluster: true";
					}
				}
				// Duration is in milliseconds and converted to minutes, and d2i truncates toward
				// zero, so 150000 ms gives 2.5 and shows as 2 [min]. The times go through
				// millis2date and use the default time zone.
				description = new global::java.lang.StringBuilder().append("<description>").append(header).append("Arrival time: ").append(millis2date(detailItem.getArrivalTime())).append(global::com.draravan.jopt.io.exporting.kml.SolutionKMLExporter.BREAK_TAG).append("Visit duration  : ").append(IKVM.Runtime.ByteCodeHelper.d2i(detailItem.getDurationTime() / 1000d / 60d)).append(" [min]").append(global::com.draravan.jopt.io.exporting.kml.SolutionKMLExporter.BREAK_TAG).append("Depature time   : ").append(millis2date(detailItem.getDepartureTime())).append(global::com.draravan.jopt.io.exporting.kml.SolutionKMLExporter.BREAK_TAG).append("Visting Resource: ").append(forHTML(((global::com.draravan.jopt.member.unit.IOptimizationElement)route.getCurrentVisitingResource()).getId())).append(extra).append(global::com.draravan.jopt.io.exporting.kml.SolutionKMLExporter.BREAK_TAG).append("Violations: ").append(forHTML(violationText.toString())).append("</description>").toString();
			}
			else
			{
				description = new global::java.lang.StringBuilder().append("<description><br/>Visting Resource: ").append(forHTML(((global::com.draravan.jopt.member.unit.IOptimizationElement)route.getCurrentVisitingResource()).getId())).append("</description>").toString();
			}
			// extra and header are reused here for the placemark prefix (empty) and the styleUrl
			// element, no longer for description text.
			extra = "";
			header = new global::java.lang.StringBuilder().append("<styleUrl>#").append(styleId).append("</styleUrl> ").toString();
			global::System.String placemark = new global::java.lang.StringBuilder().append(extra).append("<Placemark><name>").append(forHTML(new global::java.lang.StringBuilder().append(namePrefix).append(((global::com.draravan.jopt.member.unit.IOptimizationElement)node).getId()).toString())).append("</name>").append(header).append(description).append("<Point><coordinates>").append((double)longitude).append(",").append((double)latitude).append(",10</coordinates></Point></Placemark>").toString();
			return placemark;
		}

		/// <summary>
		/// Builds a pin for a resource from its id and the given coordinates. It has no
		/// description, and the name is namePrefix plus the resource id, escaped.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private global::System.String generatePlacemarkPointIResource(global::com.draravan.jopt.member.unit.resource.IResource? resource, global::System.Double latitude, global::System.Double longitude, global::System.String? styleId, global::System.String? namePrefix)
		{
			global::System.String prefix = "";
			global::System.String styleUrl = new global::java.lang.StringBuilder().append("<styleUrl>#").append(styleId).append("</styleUrl> ").toString();
			return new global::java.lang.StringBuilder().append(prefix).append("<Placemark><name>").append(forHTML(new global::java.lang.StringBuilder().append(namePrefix).append(((global::com.draravan.jopt.member.unit.IOptimizationElement)resource).getId()).toString())).append("</name> ").append(styleUrl).append("<Point><coordinates>").append((double)longitude).append(",").append((double)latitude).append(",10</coordinates></Point></Placemark>").toString();
		}

		/// <summary>
		/// Target of ViolationAppendConsumer. It puts each violation on its own line through its
		/// toString.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private|IKVM.Attributes.Modifiers.Static|IKVM.Attributes.Modifiers.Synthetic)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void appendViolation(global::java.lang.StringBuilder? builder, global::com.draravan.jopt.config.types.Violation? violation)
		{
			builder.append(new global::java.lang.StringBuilder().append("\n").append((object)violation).toString());
		}

		/// <summary>
		/// Target of ResourceTripMatchPredicate. It is true only when both the trip's from id
		/// equals fromId and its to id equals toId. Equals is called on the trip's ids, so these
		/// must be non-null.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private|IKVM.Attributes.Modifiers.Static|IKVM.Attributes.Modifiers.Synthetic)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static bool isMatchingTrip(global::System.String? fromId, global::System.String? toId, global::com.draravan.jopt.config.types.ResourceTrip? trip)
		{
			return (!(trip.fromElementId()).Equals(fromId) || !(trip.toElementId()).Equals(toId) ? 0 : 1) != 0;
		}

		/// <summary>
		/// Target of LocationIdOrDefaultFunction. It returns the position's location id, or
		/// fallback when the position has none.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private|IKVM.Attributes.Modifiers.Static|IKVM.Attributes.Modifiers.Synthetic)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static global::System.String locationIdOrDefault(global::System.String? fallback, global::com.draravan.jopt.config.types.Position? position)
		{
			return (global::System.String)position.locationId().orElse(fallback);
		}

		/// <summary>
		/// Target of EndLocationIdOrDefaultFunction. It has the same logic as locationIdOrDefault
		/// and is used for the route end.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private|IKVM.Attributes.Modifiers.Static|IKVM.Attributes.Modifiers.Synthetic)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static global::System.String endLocationIdOrDefault(global::System.String? fallback, global::com.draravan.jopt.config.types.Position? position)
		{
			return (global::System.String)position.locationId().orElse(fallback);
		}

		/// <summary>
		/// Target of RouteHasDetailsPredicate. Routes with an empty element-detail list are
		/// excluded before writeRoute runs, so they produce neither a line nor pins.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private|IKVM.Attributes.Modifiers.Static|IKVM.Attributes.Modifiers.Synthetic)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static global::System.Boolean hasElementDetails(global::com.draravan.jopt.config.types.Route? route)
		{
			return (route.elementDetails().isEmpty() ? 0 : 1) != 0;
		}

		/// <summary>
		/// Target of RouteWriter. It reorders arguments for writeRoute, which writes to the shared
		/// writer as a side effect.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private|IKVM.Attributes.Modifiers.Static|IKVM.Attributes.Modifiers.Synthetic)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static global::java.util.Optional writeRouteFor(global::com.draravan.jopt.config.types.Solution? solution, global::java.io.PrintWriter? writer, global::System.String[]? colors, global::com.draravan.jopt.config.types.Route? route)
		{
			return writeRoute(solution, route, writer, colors);
		}

		/// <summary>
		/// Target of PositionLineConsumer. It prints one "lon,lat,alt" vertex per line and does not
		/// flush, unlike writeLatLon. writeTrip flushes once after all the points.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private|IKVM.Attributes.Modifiers.Static|IKVM.Attributes.Modifiers.Synthetic)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void writePositionLine(global::java.io.PrintWriter? writer, global::System.Double altitude, global::com.draravan.jopt.config.types.Position? position)
		{
			writer.println(new global::java.lang.StringBuilder().append(position.longitude()).append(",").append(position.latitude()).append(",").append((double)altitude).toString());
		}

		/// <summary>
		/// Formats epoch milliseconds as day.month.year and 24-hour time in the JVM's default time
		/// zone. A new SimpleDateFormat is created on each call, so no formatter is shared between
		/// calls.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private global::System.String millis2date(global::System.Int64 millis)
		{
			global::java.text.SimpleDateFormat format = new global::java.text.SimpleDateFormat("dd.MM.yyyy HH:mm:ss");
			global::java.util.GregorianCalendar calendar = new global::java.util.GregorianCalendar();
			calendar.setTimeInMillis(millis);
			return format.format(calendar.getTime());
		}

		/// <summary>
		/// Static twin of millis2date with the same pattern and default time zone. The static
		/// placemark builders use this one because they cannot call the instance method.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static global::System.String millisTodate(global::System.Int64 millis)
		{
			global::java.text.SimpleDateFormat format = new global::java.text.SimpleDateFormat("dd.MM.yyyy HH:mm:ss");
			global::java.util.GregorianCalendar calendar = new global::java.util.GregorianCalendar();
			calendar.setTimeInMillis(millis);
			return format.format(calendar.getTime());
		}

		/// <summary>
		/// Closes the Document and kml elements opened by writeKmlHeader. It must run last. The
		/// writer is flushed, not closed, so the caller's stream stays open.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void writeEndDocument(global::java.io.PrintWriter? writer)
		{
			writer.println("</Document></kml>");
			writer.flush();
		}

		/// <summary>
		/// Writes the XML declaration, the opening kml and Document tags, the document name, one
		/// line style per color, and the three pin styles. Placemarks written later refer to these
		/// style ids by "#" URL.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void writeKmlHeader(global::com.draravan.jopt.config.types.Solution? solution, global::java.io.PrintWriter? writer, global::System.String[]? colors)
		{
			writer.println("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
			writer.println("<kml xmlns=\"http://www.opengis.net/kml/2.2\">");
			writer.println("<Document>");
			global::System.String title = "";
			// The title is the solution ident if present and non-empty. Otherwise it is "Export_"
			// followed by the current epoch milliseconds. The title is written without passing
			// through forHTML.
			global::java.util.Optional identOpt = solution.ident();
			if (identOpt.isPresent())
			{
				title = (global::System.String)identOpt.get();
			}
			if ((title).Length == 0)
			{
				title = new global::java.lang.StringBuilder().append("Export_").append(global::java.lang.System.currentTimeMillis()).toString();
			}
			writer.println(new global::java.lang.StringBuilder().append("<name>").append(title).append("</name>").toString());
			// Style ids are "color" plus the array index, from color0 up to the length minus one.
			// writeRoute's modulo keeps its chosen index inside this range.
			int index = 0;
			while (true)
			{
				if (index >= colors.Length)
				{
					break;
				}
				writer.println(new global::java.lang.StringBuilder().append("<Style id=\"color").append(index).append("\"><LineStyle><color>ff").append(colors[index]).append("</color><width>4</width></LineStyle><PolyStyle><color>7f00ff00</color></PolyStyle></Style>").toString());
				index++;
			}
			// Defines the three pin style ids used by the placemark builders:
			// DefaultStartTerminationStyle, DefaultNodeStyle and DefaultEventNodeStyle.
			writer.println("<Style id=\"DefaultStartTerminationStyle\"><IconStyle><Icon><href>https://maps.google.com/mapfiles/kml/pushpin/blue-pushpin.png</href> </Icon></IconStyle> </Style><Style id=\"DefaultNodeStyle\"><IconStyle><Icon><href>https://maps.google.com/mapfiles/kml/pushpin/ylw-pushpin.png</href></Icon></IconStyle></Style><Style id=\"DefaultEventNodeStyle\"><IconStyle><Icon><href>https://maps.google.com/mapfiles/kml/pushpin/grn-pushpin.png</href></Icon></IconStyle></Style>");
			writer.flush();
		}

		/// <summary>
		/// Writes one route-line vertex in "lon,lat,alt" order and flushes.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void writeLatLon(global::java.io.PrintWriter? writer, global::com.draravan.jopt.config.types.Position? position, global::System.Double altitude)
		{
			writer.println(new global::java.lang.StringBuilder().append(position.longitude()).append(",").append(position.latitude()).append(",").append((double)altitude).toString());
			writer.flush();
		}

		/// <summary>
		/// Writes every collected point placemark after all the route lines, each preceded by a
		/// newline, in a single println, then flushes.
		/// </summary>
		[global::IKVM.Attributes.Signature("(Ljava/util/List<Ljava/lang/String;>;Ljava/io/PrintWriter;)V")]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void writePlaceMarks(global::java.util.List? placeMarks, global::java.io.PrintWriter? writer)
		{
			global::java.lang.StringBuilder builder = new global::java.lang.StringBuilder();
			global::java.util.Iterator iterator = placeMarks.iterator();
			while (true)
			{
				if (!iterator.hasNext())
				{
					break;
				}
				global::System.String? placeMark = (global::System.String)iterator.next();
				builder.append(new global::java.lang.StringBuilder().append("\n").append(placeMark).toString());
			}
			writer.println(builder.toString());
			writer.flush();
		}

		/// <summary>
		/// Writes one route's LineString placemark to the writer and returns that route's point
		/// placemarks: start, each visited element with a position, and end if present. The line is
		/// opened before any checks, so every early return still closes it. An empty Optional means
		/// the route had no start position or no start location id. In that case an empty line
		/// placemark is written and no pins are returned.
		/// </summary>
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/config/types/Solution;Lcom/draravan/jopt/config/types/Route;Ljava/io/PrintWriter;[Ljava/lang/String;)Ljava/util/Optional<Ljava/util/List<Ljava/lang/String;>;>;")]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static global::java.util.Optional writeRoute(global::com.draravan.jopt.config.types.Solution? solution, global::com.draravan.jopt.config.types.Route? route, global::java.io.PrintWriter? writer, global::System.String[]? colors)
		{
			global::com.google.common.collect.ImmutableList details = route.elementDetails();
			// Maps the route's trip container to its trip list. trips stays empty when the route
			// has no trips, and then every leg is drawn as straight vertices.
			global::java.util.Optional trips = route.routeTrip().map(new global::com.draravan.jopt.io.exporting.kml.SolutionKMLExporter.RouteTripsFunction());
			global::java.util.ArrayList placeMarks = new global::java.util.ArrayList();
			global::java.io.PrintWriter headerWriter = writer;
			// The line placemark is named by the start element id, which is written without
			// escaping.
			global::java.lang.StringBuilder header = new global::java.lang.StringBuilder().append("<Placemark> <name>").append(route.startElementId()).append("</name><styleUrl>#color");
			int routeId = route.id();
			int colorCount = colors.Length;
			int colorIndex;
			if (colorCount == -1)
			{
				colorIndex = 0;
			}
			else
			{
				// The route id picks a color style by modulo. For example, route id 13 with ten
				// colors gives 3, and the line refers to "#color3".
				colorIndex = routeId % colorCount;
			}
			headerWriter.println(header.append(colorIndex).append("</styleUrl><LineString> <extrude>1</extrude><tessellate>1</tessellate><altitudeMode>clampToGround </altitudeMode><coordinates>").toString());
			writer.flush();
			// Without a start position, or without a location id on it, there is no anchor for
			// trip lookup. The line is then closed empty and the route contributes no pins.
			global::java.util.Optional startOpt = route.startPosition();
			if (!startOpt.isPresent())
			{
				writer.println("</coordinates></LineString></Placemark>");
				writer.flush();
				return global::java.util.Optional.empty();
			}
			global::com.draravan.jopt.config.types.Position? startPosition = (global::com.draravan.jopt.config.types.Position)startOpt.get();
			global::com.draravan.jopt.config.types.Position lastPosition = startPosition;
			// The start's location id seeds lastLocationId. It is the "from" key for the first
			// trip lookup.
			global::java.util.Optional startLocationOpt = lastPosition.locationId();
			if (!startLocationOpt.isPresent())
			{
				writer.println("</coordinates></LineString></Placemark>");
				writer.flush();
				return global::java.util.Optional.empty();
			}
			global::System.String? startLocationId = (global::System.String)startLocationOpt.get();
			global::System.String lastLocationId = startLocationId;
			// The start pin is added before any element pins, so within a route the pins run
			// start, elements, end.
			placeMarks.add((global::System.Object)createStartEndPlacemarkPoint(route.startElementId(), route.resourceId(), lastPosition, "DefaultStartTerminationStyle", true));
			global::com.google.common.collect.UnmodifiableIterator detailIterator = details.iterator();
			global::com.draravan.jopt.config.types.RouteElementDetail? detail = null;
			global::System.String elementId, locationId;
			global::java.util.Optional tripOpt, positionOpt;
			global::com.draravan.jopt.config.types.Position? position = null;
			while (true)
			{
				if (!((global::java.util.Iterator)detailIterator).hasNext())
				{
					break;
				}
				detail = (global::com.draravan.jopt.config.types.RouteElementDetail)((global::java.util.Iterator)detailIterator).next();
				elementId = detail.elementId();
				// The lookup key is the location id of the element's effective position. It falls
				// back to the element id when the position is absent or has no location id. For
				// example, element "N7" whose position lacks a location id is keyed as "N7".
				locationId = (global::System.String)detail.effectivePosition().map(new global::com.draravan.jopt.io.exporting.kml.SolutionKMLExporter.LocationIdOrDefaultFunction(elementId)).orElse(elementId);
				// The trip from the previous location to this one is looked up before the position
				// check, but it is used only when this element has a position.
				tripOpt = extractResoureTrip(trips, lastLocationId, locationId);
				positionOpt = detail.effectivePosition();
				// Elements without an effective position get no pin and add no vertex, and
				// lastPosition is left unchanged.
				if (positionOpt.isPresent())
				{
					position = (global::com.draravan.jopt.config.types.Position)positionOpt.get();
					if (tripOpt.isPresent())
					{
						// The matched trip's decoded polyline supplies every vertex of this leg at
						// altitude 1000.
						writeTrip(writer, ((global::com.draravan.jopt.config.types.ResourceTrip)tripOpt.get()).line(), 1e3d);
					}
					else
					{
						// Without a trip, the previous position is written as a vertex. The
						// current position becomes lastPosition and is written by the next leg,
						// or after the loop for the last stop.
						writeLatLon(writer, lastPosition, 1e3d);
					}
					placeMarks.add((global::System.Object)createPlacemarkPointNode(detail, position, "DefaultNodeStyle", ""));
					lastPosition = position;
				}
				// lastLocationId advances even for elements without a position. The next trip
				// lookup then starts from this element's key while lastPosition still points at
				// the earlier stop.
				lastLocationId = locationId;
			}
			// Writes the final visited position, or the start when no element had a position, so
			// the line ends at the last stop before the end leg.
			writeLatLon(writer, lastPosition, 1e3d);
			global::java.util.Optional endOpt = route.endPosition();
			if (endOpt.isPresent())
			{
				global::System.String endElementId = route.endElementId();
				// The end key is the end position's location id, falling back to the end element
				// id. The same key becomes the end pin's name.
				elementId = (global::System.String)endOpt.map(new global::com.draravan.jopt.io.exporting.kml.SolutionKMLExporter.EndLocationIdOrDefaultFunction(endElementId)).orElse(endElementId);
				global::java.util.Optional endTripOpt = extractResoureTrip(trips, lastLocationId, elementId);
				if (endTripOpt.isPresent())
				{
					writeTrip(writer, ((global::com.draravan.jopt.config.types.ResourceTrip)endTripOpt.get()).line(), 1e3d);
				}
				else
				{
					writeLatLon(writer, (global::com.draravan.jopt.config.types.Position)endOpt.get(), 1e3d);
				}
				// The end pin is named by the resolved location id rather than the end element id,
				// so its name can differ from the element id.
				placeMarks.add((global::System.Object)createStartEndPlacemarkPoint(elementId, route.resourceId(), (global::com.draravan.jopt.config.types.Position)endOpt.get(), "DefaultStartTerminationStyle", false));
			}
			// Closes the coordinates, LineString and Placemark opened at the top of this method.
			writer.println("</coordinates></LineString></Placemark>");
			writer.flush();
			return global::java.util.Optional.of((global::System.Object)placeMarks);
		}

		/// <summary>
		/// Writes the line for each route with element details, in the order of the routes list,
		/// and returns all their pins as one flat list. The stream is lazy, so the lines are
		/// written while collect runs. Routes whose writeRoute result is empty still wrote an empty
		/// line but contribute no pins.
		/// </summary>
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/config/types/Solution;Ljava/io/PrintWriter;[Ljava/lang/String;)Ljava/util/List<Ljava/lang/String;>;")]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static global::java.util.List writeSolution(global::com.draravan.jopt.config.types.Solution? solution, global::java.io.PrintWriter? writer, global::System.String[]? colors)
		{
			global::com.google.common.collect.ImmutableList routes = solution.routes();
			// Order matters. Filtering by details before the map keeps detail-less routes from
			// writing anything, and the present-Optional filter must come before
			// OptionalValueFunction, which calls get.
			return (global::java.util.List)routes.stream().filter(new global::com.draravan.jopt.io.exporting.kml.SolutionKMLExporter.RouteHasDetailsPredicate()).map(new global::com.draravan.jopt.io.exporting.kml.SolutionKMLExporter.RouteWriter(solution, writer, colors)).filter(new global::com.draravan.jopt.io.exporting.kml.SolutionKMLExporter.PresentOptionalPredicate()).map(new global::com.draravan.jopt.io.exporting.kml.SolutionKMLExporter.OptionalValueFunction()).flatMap(new global::com.draravan.jopt.io.exporting.kml.SolutionKMLExporter.ListToStreamFunction()).collect(global::java.util.stream.Collectors.toList());
		}

		/// <summary>
		/// Writes each decoded polyline point as a vertex at the given altitude, then flushes once.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void writeTrip(global::java.io.PrintWriter? writer, global::com.draravan.jopt.config.types.EncodedPolyline? polyline, global::System.Double altitude)
		{
			global::java.util.List points = polyline.decodedPolyline();
			points.forEach(new global::com.draravan.jopt.io.exporting.kml.SolutionKMLExporter.PositionLineConsumer(writer, (double)altitude));
			writer.flush();
		}

		/// <summary>
		/// Starts with an empty exportTitle and an empty placeMarkPoints list.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public SolutionKMLExporter() : base()
		{
			exportTitle = "";
			placeMarkPoints = new global::java.util.ArrayList();
		}

		/// <summary>
		/// Writes the full KML document for solution s to os as UTF-8 and returns true when writing
		/// completes. os is flushed but not closed, so the caller owns and closes it. COLORS is
		/// passed to both the header and the route writer so that the style ids match.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::System.Boolean export(global::com.draravan.jopt.config.types.Solution? s, global::java.io.OutputStream? os)
		{
			// The OutputStreamWriter is given the charset by name, matching the UTF-8 encoding
			// declared in the XML header.
			global::java.io.PrintWriter writer = new global::java.io.PrintWriter(new global::java.io.OutputStreamWriter(os, "UTF-8"));
			writeKmlHeader(s, writer, COLORS);
			global::java.util.List placeMarks = writeSolution(s, writer, COLORS);
			// Pins are written after all route lines because writeSolution prints lines as it goes
			// and only returns the pins.
			writePlaceMarks(placeMarks, writer);
			writeEndDocument(writer);
			return true;
		}

		/// <summary>
		/// Chooses the pin builder by element flavour. Geo resources get a resource pin with the
		/// start/termination style. Event nodes get the event style. Other elements with a real
		/// geolocation get the node style, or the start/termination style at a start or end.
		/// Elements matching none of these produce an empty string. Full descriptions are built
		/// only when the element is neither a start nor an end.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private global::System.String generatePlacemarkPoint(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute? route, global::com.draravan.jopt.member.unit.IOptimizationElement? element, global::System.Double latitude, global::System.Double longitude, global::System.Boolean isStart, global::System.Boolean isEnd)
		{
			int start = isStart ? 1 : 0;
			int end = isEnd ? 1 : 0;
			global::System.String namePrefix = "";
			if (start != 0)
			{
				namePrefix = "Start - ";
			}
			// End is checked after start, so when both flags are true the prefix is "End - ".
			if (end != 0)
			{
				namePrefix = "End - ";
			}
			// Resources are cast to IResource and never get a description. Event and located
			// elements are cast to INode and must implement it.
			if (element.getFlavour().Equals(global::com.draravan.jopt.member.unit.IOptimizationElement.OptimizationElementFlavour.GeoResourceFlavourValue))
			{
				return generatePlacemarkPointIResource((global::com.draravan.jopt.member.unit.resource.IResource)element, (double)latitude, (double)longitude, "DefaultStartTerminationStyle", namePrefix);
			}
			if (element.getFlavour().Equals(global::com.draravan.jopt.member.unit.IOptimizationElement.OptimizationElementFlavour.EventNodeFlavourValue))
			{
				// The detail flag is the negation of "start or end", so a start or end event node
				// shows only its visiting resource.
				return generatePlacemarkPointINode(route, (global::com.draravan.jopt.member.unit.node.INode)element, (double)latitude, (double)longitude, "DefaultEventNodeStyle", namePrefix, (start != 0 || end != 0 ? 0 : 1) != 0);
			}
			if (element.hasRealGeoLocation())
			{
				global::System.String styleId = "DefaultNodeStyle";
				if (start != 0 || end != 0)
				{
					styleId = "DefaultStartTerminationStyle";
				}
				return generatePlacemarkPointINode(route, (global::com.draravan.jopt.member.unit.node.INode)element, (double)latitude, (double)longitude, styleId, namePrefix, (start != 0 || end != 0 ? 0 : 1) != 0);
			}
			// An element with none of the handled flavours and no real geolocation yields an empty
			// string, not a placemark.
			return "";
		}

		/// <summary>
		/// Writes the given placemark strings, each preceded by a newline, in one println and
		/// flushes. Its format matches writePlaceMarks.
		/// </summary>
		[global::IKVM.Attributes.Signature("(Ljava/util/List<Ljava/lang/String;>;Ljava/io/PrintWriter;)V")]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void writePlaceMarkPoints(global::java.util.List? points, global::java.io.PrintWriter? writer)
		{
			global::java.lang.StringBuilder builder = new global::java.lang.StringBuilder();
			global::java.util.Iterator iterator = points.iterator();
			while (true)
			{
				if (!iterator.hasNext())
				{
					break;
				}
				global::System.String? point = (global::System.String)iterator.next();
				builder.append(new global::java.lang.StringBuilder().append("\n").append(point).toString());
			}
			writer.println(builder.toString());
			writer.flush();
		}

		/// <summary>
		/// Appends to this instance's placeMarkPoints list. The list may hold duplicates and keeps
		/// insertion order.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void addPlaceMarkPoint(global::System.String? placeMark)
		{
			placeMarkPoints.add(placeMark);
		}

		/// <summary>
		/// Returns the live list, not a copy, so callers' changes affect this instance.
		/// </summary>
		[global::IKVM.Attributes.Signature("()Ljava/util/List<Ljava/lang/String;>;")]
		private global::java.util.List getPlaceMarkPoints()
		{
			return placeMarkPoints;
		}

		/// <summary>
		/// Stream filter that keeps only routes with a non-empty element-detail list. The and,
		/// negate and or methods below forward to the Predicate interface's default
		/// implementations.
		/// </summary>
		private sealed class RouteHasDetailsPredicate : global::java.util.function.Predicate
		{
			internal RouteHasDetailsPredicate() : base()
			{
			}

			public global::System.Boolean test(global::System.Object? value)
			{
				return global::com.draravan.jopt.io.exporting.kml.SolutionKMLExporter.hasElementDetails((global::com.draravan.jopt.config.types.Route)value);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate and(global::java.util.function.Predicate? other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate? other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Stream mapping step that writes one route through writeRoute with a captured solution,
		/// writer and colors. The writes happen when the stream is consumed, and all routes share
		/// the same writer.
		/// </summary>
		private sealed class RouteWriter : global::java.util.function.Function
		{
			private readonly global::com.draravan.jopt.config.types.Solution solution;

			private readonly global::java.io.PrintWriter writer;

			private readonly global::System.String[] colors;

			internal RouteWriter(global::com.draravan.jopt.config.types.Solution? solution, global::java.io.PrintWriter? writer, global::System.String[]? colors) : base()
			{
				this.solution = solution;
				this.writer = writer;
				this.colors = colors;
			}

			public global::System.Object apply(global::System.Object? value)
			{
				return global::com.draravan.jopt.io.exporting.kml.SolutionKMLExporter.writeRouteFor(solution, writer, colors, (global::com.draravan.jopt.config.types.Route)value);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function? other)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function? other)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Stream filter that drops empty Optionals. It must run before OptionalValueFunction.
		/// </summary>
		private sealed class PresentOptionalPredicate : global::java.util.function.Predicate
		{
			internal PresentOptionalPredicate() : base()
			{
			}

			public global::System.Boolean test(global::System.Object? value)
			{
				return ((global::java.util.Optional)value).isPresent();
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate and(global::java.util.function.Predicate? other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate? other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Unwraps an Optional with get. It assumes the value is present, which the preceding
		/// filter ensures.
		/// </summary>
		private sealed class OptionalValueFunction : global::java.util.function.Function
		{
			internal OptionalValueFunction() : base()
			{
			}

			public global::System.Object apply(global::System.Object? value)
			{
				return ((global::java.util.Optional)value).get();
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function? other)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function? other)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Turns each route's pin list into a stream for flatMap, keeping per-route order.
		/// </summary>
		private sealed class ListToStreamFunction : global::java.util.function.Function
		{
			internal ListToStreamFunction() : base()
			{
			}

			public global::System.Object apply(global::System.Object? value)
			{
				return ((global::java.util.List)value).stream();
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function? other)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function? other)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Extracts the trip list from a route's trip container.
		/// </summary>
		private sealed class RouteTripsFunction : global::java.util.function.Function
		{
			internal RouteTripsFunction() : base()
			{
			}

			public global::System.Object apply(global::System.Object? value)
			{
				return ((global::com.draravan.jopt.config.types.RouteTrip)value).trips();
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function? other)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function? other)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Maps a position to its location id, falling back to the captured element id.
		/// </summary>
		private sealed class LocationIdOrDefaultFunction : global::java.util.function.Function
		{
			private readonly global::System.String fallback;

			internal LocationIdOrDefaultFunction(global::System.String? fallback) : base()
			{
				this.fallback = fallback;
			}

			public global::System.Object apply(global::System.Object? value)
			{
				return global::com.draravan.jopt.io.exporting.kml.SolutionKMLExporter.locationIdOrDefault(fallback, (global::com.draravan.jopt.config.types.Position)value);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function? other)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function? other)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// End-of-route counterpart of LocationIdOrDefaultFunction, capturing the end element id as
		/// the fallback.
		/// </summary>
		private sealed class EndLocationIdOrDefaultFunction : global::java.util.function.Function
		{
			private readonly global::System.String fallback;

			internal EndLocationIdOrDefaultFunction(global::System.String? fallback) : base()
			{
				this.fallback = fallback;
			}

			public global::System.Object apply(global::System.Object? value)
			{
				return global::com.draravan.jopt.io.exporting.kml.SolutionKMLExporter.endLocationIdOrDefault(fallback, (global::com.draravan.jopt.config.types.Position)value);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function? other)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function? other)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Captures the from and to ids of one leg and matches trips through isMatchingTrip.
		/// </summary>
		private sealed class ResourceTripMatchPredicate : global::java.util.function.Predicate
		{
			private readonly global::System.String fromId;

			private readonly global::System.String toId;

			internal ResourceTripMatchPredicate(global::System.String? fromId, global::System.String? toId) : base()
			{
				this.fromId = fromId;
				this.toId = toId;
			}

			public global::System.Boolean test(global::System.Object? value)
			{
				return global::com.draravan.jopt.io.exporting.kml.SolutionKMLExporter.isMatchingTrip(fromId, toId, (global::com.draravan.jopt.config.types.ResourceTrip)value);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate and(global::java.util.function.Predicate? other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate? other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Writes each decoded polyline point as a route vertex at the captured altitude.
		/// </summary>
		private sealed class PositionLineConsumer : global::java.util.function.Consumer
		{
			private readonly global::java.io.PrintWriter writer;

			private readonly global::System.Double altitude;

			internal PositionLineConsumer(global::java.io.PrintWriter? writer, global::System.Double altitude) : base()
			{
				this.writer = writer;
				this.altitude = altitude;
			}

			public void accept(global::System.Object? value)
			{
				global::com.draravan.jopt.io.exporting.kml.SolutionKMLExporter.writePositionLine(writer, altitude, (global::com.draravan.jopt.config.types.Position)value);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Consumer andThen(global::java.util.function.Consumer? other)
			{
				return global::java.util.function.Consumer.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Appends each violation to the captured builder on its own line.
		/// </summary>
		private sealed class ViolationAppendConsumer : global::java.util.function.Consumer
		{
			private readonly global::java.lang.StringBuilder builder;

			internal ViolationAppendConsumer(global::java.lang.StringBuilder? builder) : base()
			{
				this.builder = builder;
			}

			public void accept(global::System.Object? value)
			{
				global::com.draravan.jopt.io.exporting.kml.SolutionKMLExporter.appendViolation(builder, (global::com.draravan.jopt.config.types.Violation)value);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Consumer andThen(global::java.util.function.Consumer? other)
			{
				return global::java.util.function.Consumer.__DefaultMethods.andThen(this, other);
			}
		}
	}
}
