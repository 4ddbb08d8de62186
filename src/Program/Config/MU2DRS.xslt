<?xml version="1.0" encoding="utf-8"?>
<!-- Turns a saved markup into a Digital Review Sheet: one List item and one Sheet item for
     every highlight, annotation item, resource link item and resource file item. The sheet
     shows its last item on top, so the items are written newest first, as a saved sheet is.
     The ids are added by the program after the transform. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
	<xsl:output method="xml" indent="yes" encoding="utf-8"/>

	<xsl:template match="/">
		<xsl:apply-templates select="Markup"/>
	</xsl:template>

	<xsl:template match="Markup">
		<xsl:variable name="items" select="Highlights/Highlight | Annotations/Annotation/AnnotationItem | Resources/ResLinks/ResLink/ResLinkItem | Resources/ResFiles/ResFile/ResFileItem"/>
		<ReviewSheet name="{@CurrentMarkupName}" Profile="{@CompatibleProfileName}" ProfileId="{@CompatibleProfileId}">
			<List>
				<xsl:for-each select="$items">
					<xsl:sort select="position()" data-type="number" order="descending"/>
					<xsl:variable name="place" select="self::Highlight | parent::Annotation | parent::ResLink | parent::ResFile"/>
					<Item>
						<Name><xsl:value-of select="Text | Title"/></Name>
						<Page><xsl:value-of select="$place/@Page"/></Page>
						<Lesson><xsl:value-of select="$place/@SubChapter"/></Lesson>
						<Chap><xsl:value-of select="$place/@Chapter"/></Chap>
					</Item>
				</xsl:for-each>
			</List>
			<Sheet>
				<xsl:for-each select="$items">
					<xsl:sort select="position()" data-type="number" order="descending"/>
					<Item state="False" height="48">
						<xsl:choose>
							<xsl:when test="self::Highlight">
								<xsl:attribute name="selStr"><xsl:value-of select="@LenghtToStart"/></xsl:attribute>
								<xsl:attribute name="selEnd"><xsl:value-of select="@LengthToEnd"/></xsl:attribute>
							</xsl:when>
							<xsl:otherwise>
								<xsl:attribute name="selStr">0</xsl:attribute>
								<xsl:attribute name="selEnd">0</xsl:attribute>
							</xsl:otherwise>
						</xsl:choose>
						<xsl:text>{\rtf1\ansi\deff0{\fonttbl{\f0\fswiss Microsoft Sans Serif;}}{\colortbl ;\red0\green0\blue255;}\cf1\f0\fs17 </xsl:text>
						<xsl:call-template name="rtf">
							<xsl:with-param name="text" select="Text | Title"/>
						</xsl:call-template>
						<xsl:for-each select="Description | LinkPath">
							<xsl:text>\par </xsl:text>
							<xsl:call-template name="rtf">
								<xsl:with-param name="text" select="."/>
							</xsl:call-template>
						</xsl:for-each>
						<xsl:text>\par}</xsl:text>
					</Item>
				</xsl:for-each>
			</Sheet>
		</ReviewSheet>
	</xsl:template>

	<!-- Writes text into RTF: a backslash or brace gets a backslash before it, and &, < and >
	     become hex escapes. -->
	<xsl:template name="rtf">
		<xsl:param name="text"/>
		<xsl:variable name="a">
			<xsl:call-template name="replace">
				<xsl:with-param name="text" select="string($text)"/>
				<xsl:with-param name="from" select="'\'"/>
				<xsl:with-param name="to" select="'\\'"/>
			</xsl:call-template>
		</xsl:variable>
		<xsl:variable name="b">
			<xsl:call-template name="replace">
				<xsl:with-param name="text" select="$a"/>
				<xsl:with-param name="from" select="'{'"/>
				<xsl:with-param name="to" select="'\{'"/>
			</xsl:call-template>
		</xsl:variable>
		<xsl:variable name="c">
			<xsl:call-template name="replace">
				<xsl:with-param name="text" select="$b"/>
				<xsl:with-param name="from" select="'}'"/>
				<xsl:with-param name="to" select="'\}'"/>
			</xsl:call-template>
		</xsl:variable>
		<xsl:variable name="d">
			<xsl:call-template name="replace">
				<xsl:with-param name="text" select="$c"/>
				<xsl:with-param name="from" select="'&amp;'"/>
				<xsl:with-param name="to" select="&quot;\'26&quot;"/>
			</xsl:call-template>
		</xsl:variable>
		<xsl:variable name="e">
			<xsl:call-template name="replace">
				<xsl:with-param name="text" select="$d"/>
				<xsl:with-param name="from" select="'&lt;'"/>
				<xsl:with-param name="to" select="&quot;\'3c&quot;"/>
			</xsl:call-template>
		</xsl:variable>
		<xsl:call-template name="replace">
			<xsl:with-param name="text" select="$e"/>
			<xsl:with-param name="from" select="'&gt;'"/>
			<xsl:with-param name="to" select="&quot;\'3e&quot;"/>
		</xsl:call-template>
	</xsl:template>

	<xsl:template name="replace">
		<xsl:param name="text"/>
		<xsl:param name="from"/>
		<xsl:param name="to"/>
		<xsl:choose>
			<xsl:when test="contains($text, $from)">
				<xsl:value-of select="substring-before($text, $from)"/>
				<xsl:value-of select="$to"/>
				<xsl:call-template name="replace">
					<xsl:with-param name="text" select="substring-after($text, $from)"/>
					<xsl:with-param name="from" select="$from"/>
					<xsl:with-param name="to" select="$to"/>
				</xsl:call-template>
			</xsl:when>
			<xsl:otherwise>
				<xsl:value-of select="$text"/>
			</xsl:otherwise>
		</xsl:choose>
	</xsl:template>
</xsl:stylesheet>
