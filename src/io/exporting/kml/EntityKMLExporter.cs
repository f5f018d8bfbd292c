/*
 * Turns an optimization entity into a KML document, drawing each route as a coloured line with a
 * pin for its start, its stops and its end. The public export overloads reduce an optimization
 * result, container or plain object to the entity, then write the header and styles, one
 * LineString per route, every collected pin, and the closing tags, in that order. While writeRoute
 * emits a route's coordinates straight to the writer, it also builds each pin's Placemark text and
 * stores it in the instance's pin list. The pins are printed only after all routes are done. Pin
 * names and violation text pass through forHTML, which escapes markup characters and many
 * punctuation characters.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Security;
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;
using java.lang;
using java.text;
using java.util;
using com.draravan.jopt.framework.outcomewrapper;
using com.draravan.jopt.io.shared;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.bucket.route.controller.costandviolation;
using com.draravan.jopt.member.bucket.route.controller.detail;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.resource;
using com.draravan.jopt.member.unit.violation;

namespace com.draravan.jopt.io.exporting.kml
{
    /// <summary>
    /// The exporter keeps the title, the colour table and the pending pin list as instance state,
    /// so one export call reads and rewrites that state from clearing the list to writing the
    /// closing tags.
    /// </summary>
    [System.Serializable, SourceFile(null), Implements(new string[] { "com.draravan.jopt.io.exporting.IEntityExporter" })]
    public class EntityKMLExporter : Object, IEntityExporter, IExporter, Serializable.__Interface, ISerializable
    {
        // Line break inserted between the lines of a pin's description.
        private const string BREAK_TAG = "<br/>";
        // An empty title makes writeHeader build a name from the current time instead.
        internal string exportTitle;
        // Six-digit hex colours, one per route style. writeHeader turns entry i into a style with
        // id "color" followed by i, and writeRoute picks one by route id modulo the array length.
        internal string[] color;
        private const string URL_RES = "http://maps.google.com/mapfiles/kml/pushpin/blue-pushpin.png";
        private const string URL_TWGN = "http://maps.google.com/mapfiles/kml/pushpin/ylw-pushpin.png";
        private const string URL_EVENT = "http://maps.google.com/mapfiles/kml/pushpin/grn-pushpin.png";
        [Signature("Ljava/util/List<Ljava/lang/String;>;")]
        private List placeMarkPoints;
        private const long serialVersionUID = 2288741180998689394L;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EntityKMLExporter()
        {
            this.exportTitle = "";
            // Ten entries, so writeHeader defines the styles color0 to color9.
            this.color = new string[] { "aa0000", "00aa00", "0000aa", "cc6600", "cc0066", "0099cc", "999900", "003300", "003333", "660099" };
            this.placeMarkPoints = new ArrayList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool export(IEntity ie, OutputStream os)
        {
            // The container and result overloads end up here, so this is the last null check
            // before writing starts.
            if (ie == null)
            {
                throw new IllegalStateException("The entity in the provided container can not be null.");
            }
            // The writer is flushed but not closed, so the caller keeps ownership of the stream.
            // Characters are encoded as UTF-8, matching the encoding declared in the header.
            PrintWriter pw = new PrintWriter(new OutputStreamWriter(os, "UTF-8"));
            this.placeMarkPoints.clear();
            // The header must come first, because every route refers to the style ids it defines.
            this.writeHeader(pw);
            // Routes are written in the order getRoutes yields them; each writeRoute call prints
            // its line and adds its pins to the list.
            Iterator iterator = ie.getRoutes().iterator();
            while (true)
            {
                if (!iterator.hasNext())
                {
                    break;
                }
                ILogicEntityRoute er = (ILogicEntityRoute) iterator.next();
                this.writeRoute(er, pw);
            }
            // Pins gathered from every route are written in one block after the lines. The list is
            // an instance field and is emptied at the start of each export.
            this.writePlaceMarkPoints(this.getPlaceMarkPoints(), pw);
            this.writeEndDocument(pw);
            // Only true is ever returned; any failure reaches the caller as an exception instead.
            return true;
        }

        public virtual void setTitle(string str)
        {
            this.exportTitle = str;
        }

        // Writes a numeric character reference padded to at least three digits. For example, 9
        // becomes "&#009;" and 0x21 (33) becomes "&#033;". Values of 100 and above get no padding.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void addCharEntity(Integer aIdx, StringBuilder aBuilder)
        {
            // The padding depends on the value: up to 9 gets two zeros, 10 to 99 gets one, and
            // larger values get none.
            string calc = "";
            if (aIdx.intValue() <= 9)
            {
                calc = "00";
            }
            else if (aIdx.intValue() <= 0x63)
            {
                calc = "0";
            }
            string idx = new StringBuilder().append(calc).append(aIdx.toString()).toString();
            // The result has the form "&#" followed by the digits and ";", appended to the
            // caller's builder.
            aBuilder.append(new StringBuilder().append("&#").append(idx).append(";").toString());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void addPlaceMarkPoint(string p)
        {
            // Entries are kept in insertion order, so pins appear in the order routes and stops
            // were visited.
            this.placeMarkPoints.add(p);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool export(IEntityContainer iec, OutputStream os)
        {
            // A separate check from the one in export(IEntity), so a null container and a null
            // entity report different messages.
            if (iec == null)
            {
                throw new IllegalStateException("The entity container can not be null.");
            }
            IEntity entity = iec.getEntity();
            return this.export(entity, os);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string forHTML(string aText)
        {
            // Builds an escaped copy character by character, so the input is never changed.
            StringBuilder result = new StringBuilder();
            StringCharacterIterator iterator = new StringCharacterIterator(aText);
            // The loop runs until the iterator returns CharacterIterator.DONE, the sentinel
            // compared against below, so an empty string gives an empty result.
            int character = iterator.current();
            while (true)
            {
                if (character == 0xffff)
                {
                    break;
                }
                // The four markup characters get named entities: less-than, greater-than,
                // ampersand and double quote.
                if (character == 60)
                {
                    result.append("&lt;");
                }
                else if (character == 0x3e)
                {
                    result.append("&gt;");
                }
                else if (character == 0x26)
                {
                    result.append("&amp;");
                }
                else if (character == 0x22)
                {
                    result.append("&quot;");
                }
                else if (character == 9)
                {
                    // Tab and the listed ASCII punctuation become padded numeric references. For
                    // example, '(' (40) becomes "&#040;" and '-' (0x2d) becomes "&#045;".
                    addCharEntity(Integer.valueOf(9), result);
                }
                else if (character == 0x21)
                {
                    addCharEntity(Integer.valueOf(0x21), result);
                }
                else if (character == 0x23)
                {
                    addCharEntity(Integer.valueOf(0x23), result);
                }
                else if (character == 0x24)
                {
                    addCharEntity(Integer.valueOf(0x24), result);
                }
                else if (character == 0x25)
                {
                    addCharEntity(Integer.valueOf(0x25), result);
                }
                else if (character == 0x27)
                {
                    addCharEntity(Integer.valueOf(0x27), result);
                }
                else if (character == 40)
                {
                    addCharEntity(Integer.valueOf(40), result);
                }
                else if (character == 0x29)
                {
                    addCharEntity(Integer.valueOf(0x29), result);
                }
                else if (character == 0x2a)
                {
                    addCharEntity(Integer.valueOf(0x2a), result);
                }
                else if (character == 0x2b)
                {
                    addCharEntity(Integer.valueOf(0x2b), result);
                }
                else if (character == 0x2c)
                {
                    addCharEntity(Integer.valueOf(0x2c), result);
                }
                else if (character == 0x2d)
                {
                    addCharEntity(Integer.valueOf(0x2d), result);
                }
                else if (character == 0x2e)
                {
                    addCharEntity(Integer.valueOf(0x2e), result);
                }
                else if (character == 0x2f)
                {
                    addCharEntity(Integer.valueOf(0x2f), result);
                }
                else if (character == 0x3a)
                {
                    addCharEntity(Integer.valueOf(0x3a), result);
                }
                else if (character == 0x3b)
                {
                    addCharEntity(Integer.valueOf(0x3b), result);
                }
                else if (character == 0x3d)
                {
                    addCharEntity(Integer.valueOf(0x3d), result);
                }
                else if (character == 0x3f)
                {
                    addCharEntity(Integer.valueOf(0x3f), result);
                }
                else if (character == 0x40)
                {
                    addCharEntity(Integer.valueOf(0x40), result);
                }
                else if (character == 0x5b)
                {
                    addCharEntity(Integer.valueOf(0x5b), result);
                }
                else if (character == 0x5c)
                {
                    addCharEntity(Integer.valueOf(0x5c), result);
                }
                else if (character == 0x5d)
                {
                    addCharEntity(Integer.valueOf(0x5d), result);
                }
                else if (character == 0x5e)
                {
                    addCharEntity(Integer.valueOf(0x5e), result);
                }
                else if (character == 0x5f)
                {
                    addCharEntity(Integer.valueOf(0x5f), result);
                }
                else if (character == 0x60)
                {
                    addCharEntity(Integer.valueOf(0x60), result);
                }
                else if (character == 0x7b)
                {
                    addCharEntity(Integer.valueOf(0x7b), result);
                }
                else if (character == 0x7c)
                {
                    addCharEntity(Integer.valueOf(0x7c), result);
                }
                else if (character == 0x7d)
                {
                    addCharEntity(Integer.valueOf(0x7d), result);
                }
                else if (character == 0x7e)
                {
                    addCharEntity(Integer.valueOf(0x7e), result);
                }
                else
                {
                    // Every other character, including letters, digits, spaces and non-ASCII text,
                    // is copied unchanged; the UTF-8 writer encodes the non-ASCII ones.
                    result.append((char) character);
                }
                character = iterator.next();
            }
            return result.toString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string generatePlacemarkPoint(ILogicEntityRoute er, IOptimizationElement oe, double lat, double lon, bool bStartNode, bool bEndNode)
        {
            // The prefix becomes part of the pin name. If both flags were true, the end check runs
            // second, so "End - " would win.
            string prefix = "";
            if (bStartNode)
            {
                prefix = "Start - ";
            }
            if (bEndNode)
            {
                prefix = "End - ";
            }
            // Resources get the start/termination icon and a name only, with no description.
            if (oe.getFlavour() == IOptimizationElement.OptimizationElementFlavour.GeoResourceFlavourValue)
            {
                return this.generatePlacemarkPointIResource((IResource) oe, lat, lon, "DefaultStartTerminationStyle", prefix);
            }
            if (oe.getFlavour() == IOptimizationElement.OptimizationElementFlavour.EventNodeFlavourValue)
            {
                // Event nodes get the extended description only when they are neither the start
                // nor the end of the route.
                bool flag1 = !bStartNode && !bEndNode;
                return this.generatePlacemarkPointINode(er, (INode) oe, lat, lon, "DefaultEventNodeStyle", prefix, flag1);
            }
            // Any other element needs a real location to get a pin. Start and end nodes use the
            // start/termination icon, and all other nodes use the plain node icon.
            if (oe.hasRealGeoLocation())
            {
                string style = "DefaultNodeStyle";
                if (bStartNode || bEndNode)
                {
                    style = "DefaultStartTerminationStyle";
                }
                bool flag3 = !bStartNode && !bEndNode;
                return this.generatePlacemarkPointINode(er, (INode) oe, lat, lon, style, prefix, flag3);
            }
            // An element with none of these traits yields an empty string, which still goes into
            // the pin list and prints as a blank line.
            return "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string generatePlacemarkPointINode(ILogicEntityRoute er, INode n, double lat, double lon, string aStyleUrl, string aNamePrefix, bool aUseExtendedDescription)
        {
            // The detail item and the violation list are fetched even when only the short
            // description will be used.
            ILogicRouteElementDetailController logicRouteElementDetailController = er.getRouteElementsDetailController();
            ILogicRouteElementDetailItem detail = logicRouteElementDetailController.getElementDetails(n);
            ILogicRouteCostAndViolationController logicRouteCostAndViolationController = er.getRouteCostAndViolationController();
            // Violations are looked up by the node's id, not by the node object.
            List violationsList = logicRouteCostAndViolationController.getNodeViolations(n.getId());
            StringBuilder violations = new StringBuilder();
            string description;
            if (aUseExtendedDescription)
            {
                // Each violation is added on its own line using its string form, so the list ends
                // up with one leading newline per violation.
                Iterator iterator = violationsList.iterator();
                while (true)
                {
                    if (!iterator.hasNext())
                    {
                        break;
                    }
                    IViolation v = (IViolation) iterator.next();
                    violations.append(new StringBuilder().append("\n").append(v).toString());
                }
                // A node without violations shows the text "NO VIOLATIONS" instead of an empty
                // field.
                if (String.instancehelper_isEmpty(violations.toString()))
                {
                    violations.append("NO VIOLATIONS");
                }
                string clusterInd = "";
                string hours = "";
                // Opening hours and the cluster line are added only when the detail's element is
                // an INode; otherwise both stay empty.
                if (detail.getElement() is INode)
                {
                    INode node = (INode) detail.getElement();
                    int idx = detail.getChosenOpeningHoursIndex();
                    // The time window comes from the opening-hours entry that the detail marks as
                    // chosen, so that index must be valid for the node's duty-hours list.
                    TimeWindow window = ((IDutyHours) node.getDutyHours().get(idx)).getTimeWindow();
                    hours = new StringBuilder().append("Open: ").append(this.millis2date(window.getHoursBeginInMillis())).append(" to ").append(this.millis2date(window.getHoursEndInMillis())).append(BREAK_TAG).toString();
                    if (node.isUseJointVisitDuration())
                    {
                        clusterInd = "<br/>Wants to be part of a cluster: true";
                    }
                }
                // Duration is stored in milliseconds and shown as whole minutes truncated toward
                // zero; for example, 150000 ms gives 150000 / 1000 / 60 = 2.5, which prints as 2.
                // The visiting resource id and the violation text are escaped, but hours and the
                // cluster line are added as written, including their break tags.
                description = new StringBuilder().append("<description>").append(hours).append("Arrival time: ").append(this.millis2date(detail.getArrivalTime())).append(BREAK_TAG).append("Visit duration  : ").append(ByteCodeHelper.d2i((detail.getDurationTime() / 1000.0) / 60.0)).append(" [min]").append(BREAK_TAG).append("Departure time   : ").append(this.millis2date(detail.getDepartureTime())).append(BREAK_TAG).append("Visting Resource: ").append(this.forHTML(er.getCurrentVisitingResource().getId())).append(clusterInd).append(BREAK_TAG).append("Violations: ").append(this.forHTML(violations.toString())).append("</description>").toString();
            }
            else
            {
                // The short form, used for start, end and other non-intermediate pins, names only
                // the visiting resource.
                description = new StringBuilder().append("<description><br/>Visting Resource: ").append(this.forHTML(er.getCurrentVisitingResource().getId())).append("</description>").toString();
            }
            string styleUrlElement = new StringBuilder().append("<styleUrl>#").append(aStyleUrl).append("</styleUrl> ").toString();
            // KML orders coordinates as longitude, latitude, altitude, and every pin is placed at
            // altitude 10. The name is the prefix plus the id, escaped as a whole, so "End - N1"
            // becomes "End &#045; N1".
            return new StringBuilder().append("<Placemark><name>").append(this.forHTML(new StringBuilder().append(aNamePrefix).append(n.getId()).toString())).append("</name>").append(styleUrlElement).append(description).append("<Point><coordinates>").append(lon).append(",").append(lat).append(",10</coordinates></Point></Placemark>").toString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string generatePlacemarkPointIResource(IResource rs, double lat, double lon, string aStyleUrl, string aNamePrefix)
        {
            string styleUrlElement = new StringBuilder().append("<styleUrl>#").append(aStyleUrl).append("</styleUrl> ").toString();
            // Same layout as node pins, but with no description element.
            return new StringBuilder().append("<Placemark><name>").append(this.forHTML(new StringBuilder().append(aNamePrefix).append(rs.getId()).toString())).append("</name> ").append(styleUrlElement).append("<Point><coordinates>").append(lon).append(",").append(lat).append(",10</coordinates></Point></Placemark>").toString();
        }

        public virtual string[] getColors()
        {
            // Returns the live array, so changing an entry changes the styles of later exports
            // from this instance.
            return this.color;
        }

        [Signature("()Ljava/util/List<Ljava/lang/String;>;")]
        private List getPlaceMarkPoints()
        {
            return this.placeMarkPoints;
        }

        public virtual string getTitel()
        {
            return this.exportTitle;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string millis2date(long timestamp)
        {
            // A new formatter is built on each call. The output uses day.month.year and 24-hour
            // hours:minutes:seconds in the JVM default time zone and locale.
            SimpleDateFormat f = new SimpleDateFormat("dd.MM.yyyy HH:mm:ss");
            GregorianCalendar gc = new GregorianCalendar();
            gc.setTimeInMillis(timestamp);
            return f.format(gc.getTime());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void writeEndDocument(PrintWriter pw)
        {
            // Closes the Document and kml elements opened by writeHeader and flushes; the stream
            // itself stays open.
            pw.println("</Document></kml>");
            pw.flush();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void writeHeader(PrintWriter pw)
        {
            // The declared encoding matches the UTF-8 writer that export wraps around the stream.
            pw.println("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
            pw.println("<kml xmlns=\"http://www.opengis.net/kml/2.2\">");
            pw.println("<Document>");
            string exportname = "";
            if (!String.instancehelper_isEmpty(this.getTitel()))
            {
                exportname = this.getTitel();
            }
            else
            {
                // With no title set, the name is "Export_" followed by the current epoch
                // milliseconds, so two exports seldom share a name.
                exportname = new StringBuilder().append("Export_").append(java.lang.System.currentTimeMillis()).toString();
            }
            pw.println(new StringBuilder().append("<name>").append(exportname).append("</name>").toString());
            for (int i = 0; i < this.color.Length; i++)
            {
                // The "ff" prefix fills the alpha byte of KML's aabbggrr colour format, making
                // each route line fully opaque; lines are 4 wide.
                pw.println(new StringBuilder().append("<Style id=\"color").append(i).append("\"><LineStyle><color>ff").append(this.getColors()[i]).append("</color><width>4</width></LineStyle><PolyStyle><color>7f00ff00</color></PolyStyle></Style>").toString());
            }
            // Defines the three icon styles whose ids generatePlacemarkPoint passes as style
            // references; these ids must stay in step with the strings used there.
            pw.println("<Style id=\"DefaultStartTerminationStyle\"><IconStyle><Icon><href>http://maps.google.com/mapfiles/kml/pushpin/blue-pushpin.png</href> </Icon></IconStyle> </Style><Style id=\"DefaultNodeStyle\"><IconStyle><Icon><href>http://maps.google.com/mapfiles/kml/pushpin/ylw-pushpin.png</href></Icon></IconStyle></Style><Style id=\"DefaultEventNodeStyle\"><IconStyle><Icon><href>http://maps.google.com/mapfiles/kml/pushpin/grn-pushpin.png</href></Icon></IconStyle></Style>");
            pw.flush();
        }

        [MethodImpl(MethodImplOptions.NoInlining), Signature("(Ljava/util/List<Ljava/lang/String;>;Ljava/io/PrintWriter;)V")]
        private void writePlaceMarkPoints(List placeMarkPoints, PrintWriter pw)
        {
            // Each pin is preceded by a newline and println adds one more at the end, so an empty
            // list prints a single blank line.
            StringBuilder buffer = new StringBuilder();
            Iterator iterator = placeMarkPoints.iterator();
            while (true)
            {
                if (!iterator.hasNext())
                {
                    break;
                }
                string point = (string) iterator.next();
                buffer.append(new StringBuilder().append("\n").append(point).toString());
            }
            pw.println(buffer.toString());
            pw.flush();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void writeRoute(ILogicEntityRoute er, PrintWriter pw)
        {
            // The line's name is the route start's id, used as is without escaping.
            StringBuilder obj2 = new StringBuilder().append("<Placemark> <name>").append(er.getRouteStart().getId()).append("</name>").append("<styleUrl>#color");
            int num = er.getRouteId();
            int length = this.color.Length;
            // The style index wraps around the colour table; for example, route id 13 with ten
            // colours gives 13 % 10 = 3, so the route uses style color3.
            int num3 = (length != -1) ? (num % length) : 0;
            pw.println(obj2.append(num3).append("</styleUrl>").append("<LineString> <extrude>1</extrude><tessellate>1</tessellate><altitudeMode>clampToGround </altitudeMode><coordinates>").toString());
            pw.flush();
            IOptimizationElement startElement = er.getRouteStart();
            // The sec values track the last known position. It starts at the route start and is
            // used for elements that have no location of their own.
            double firstLatitude = (double) startElement.getLatitude();
            double firstLongitude = (double) startElement.getLongitude();
            double secLatitude = firstLatitude;
            double secLongitude = firstLongitude;
            // The start point is written at altitude 10, while stops along the way use 1000.
            pw.println(new StringBuilder().append(secLongitude).append(",").append(secLatitude).append(",10").toString());
            pw.flush();
            // The start pin gets the "Start - " prefix and the short description.
            this.addPlaceMarkPoint(this.generatePlacemarkPoint(er, startElement, secLatitude, secLongitude, true, false));
            // Stops are drawn in arrival-time order, so the line follows the visiting sequence
            // rather than the order the elements were stored in.
            List sortedElements = er.getRouteElementsDetailController().getAsSortedList(RouteElementComparers.ArrivalTimeOrder);
            Iterator iterator = sortedElements.iterator();
            while (true)
            {
                if (!iterator.hasNext())
                {
                    break;
                }
                ILogicRouteElementDetailItem detailItem = (ILogicRouteElementDetailItem) iterator.next();
                IOptimizationElement element = detailItem.getElement();
                // A located element extends the line, becomes the new last known position and gets
                // a pin with the extended description.
                if (element.hasRealGeoLocation())
                {
                    string obj3 = new StringBuilder().append(element.getLongitude()).append(",").append(element.getLatitude()).append(",1000").toString();
                    pw.println(obj3);
                    pw.flush();
                    secLatitude = (double) element.getLatitude();
                    secLongitude = (double) element.getLongitude();
                    this.addPlaceMarkPoint(this.generatePlacemarkPoint(er, element, secLatitude, secLongitude, false, false));
                    continue;
                }
                // An event node without a location is drawn and pinned at the last known position,
                // which stays unchanged; elements that are neither located nor events are skipped
                // entirely.
                if (element.getFlavour() == IOptimizationElement.OptimizationElementFlavour.EventNodeFlavourValue)
                {
                    string obj4 = new StringBuilder().append(secLongitude).append(",").append(secLatitude).append(",1000").toString();
                    pw.println(obj4);
                    pw.flush();
                    this.addPlaceMarkPoint(this.generatePlacemarkPoint(er, element, secLatitude, secLongitude, false, false));
                }
            }
            // The termination is drawn for closed routes, or when the termination element is not
            // the same object as the current visiting resource.
            if (er.isClosedRoute() || (er.getRouteTermination() != er.getCurrentVisitingResource()))
            {
                double terminationLongitude;
                double terminationLatitude;
                IOptimizationElement terminationElement = er.getRouteTermination();
                if (terminationElement.getFlavour() == IOptimizationElement.OptimizationElementFlavour.GeoResourceFlavourValue)
                {
                    // A resource with an alternate destination ends at that destination instead of
                    // its own coordinates.
                    if (((IResource) terminationElement).hasAlternateDestination())
                    {
                        terminationLatitude = (double) ((IResource) terminationElement).getDestinationLatitude();
                        terminationLongitude = (double) ((IResource) terminationElement).getDestinationLongitude();
                    }
                    else
                    {
                        terminationLatitude = (double) terminationElement.getLatitude();
                        terminationLongitude = (double) terminationElement.getLongitude();
                    }
                }
                else if (terminationElement.hasRealGeoLocation())
                {
                    terminationLatitude = (double) terminationElement.getLatitude();
                    terminationLongitude = (double) terminationElement.getLongitude();
                }
                else
                {
                    // A termination without a location reuses the last known position, which is
                    // the start if no stop had coordinates.
                    terminationLatitude = secLatitude;
                    terminationLongitude = secLongitude;
                }
                string obj5 = new StringBuilder().append(terminationLongitude).append(",").append(terminationLatitude).append(",10").toString();
                pw.println(obj5);
                pw.flush();
                // The end pin uses the "End - " prefix and, as a start/end pin, the short
                // description.
                this.addPlaceMarkPoint(this.generatePlacemarkPoint(er, terminationElement, terminationLatitude, terminationLongitude, false, true));
            }
            // Closes the coordinates, LineString and Placemark opened at the top of this method.
            pw.println("</coordinates></LineString></Placemark>");
            pw.flush();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool export(IOptimizationResult ior, OutputStream os)
        {
            if (ior == null)
            {
                // The result and its container are checked separately, each with its own message,
                // before the entity is taken.
                throw new IllegalStateException("The Result can not be null.");
            }
            IEntityContainer iec = ior.getContainer();
            if (iec == null)
            {
                throw new IllegalStateException("The entity container can not be null.");
            }
            IEntity entity = iec.getEntity();
            return this.export(entity, os);
        }

        [MethodImpl(MethodImplOptions.NoInlining), Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic), EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool export(object obj, OutputStream os)
        {
            // Any argument is treated as an entity container. Another type fails the cast, while
            // null passes it and is then rejected by the container null check.
            return this.export((IEntityContainer) obj, os);
        }

        [SecurityCritical, HideFromJava]
        protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Serialization and the matching constructor below both go through the runtime's Java
            // serialization support, so the instance fields are written and restored together.
            ikvm.@internal.Serialization.writeObject(this, info);
        }

        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The explicit interface member forwards to the protected virtual method, so
            // subclasses can override the serialization behaviour.
            this.GetObjectData(info, context);
        }

        [HideFromJava]
        protected EntityKMLExporter(SerializationInfo info, StreamingContext context)
        {
            // Restores the fields written by GetObjectData instead of running the normal
            // constructor's initial values.
            ikvm.@internal.Serialization.readObject(this, info);
        }
    }
}
