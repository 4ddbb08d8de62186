<?xml version="1.0" encoding="utf-8"?>
<!-- Shows a saved markup (named in its xml-stylesheet line) as a page: its highlights,
     annotations, resource links and resource files, each with its place in the profile. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
	<xsl:output method="html" encoding="utf-8"/>

	<xsl:template match="/Markup">
		<html>
			<head>
				<title><xsl:value-of select="@CurrentMarkupName"/></title>
				<style>
					body { font-family: Verdana, Arial, sans-serif; font-size: 10pt; }
					h1 { font-size: 14pt; } h2 { font-size: 11pt; margin-top: 16px; }
					table { border-collapse: collapse; width: 100%; }
					th, td { border: 1px solid #999999; padding: 3px; text-align: left; vertical-align: top; }
					th { background-color: #DDDDDD; }
				</style>
			</head>
			<body>
				<h1>Markup: <xsl:value-of select="@CurrentMarkupName"/></h1>
				<p>Author: <xsl:value-of select="@AuthorName"/><br/>
				Profile: <xsl:value-of select="@CompatibleProfileName"/><br/>
				Editable: <xsl:value-of select="@Editable"/></p>

				<h2>Highlights (<xsl:value-of select="count(Highlights/Highlight)"/>)</h2>
				<xsl:if test="Highlights/Highlight">
					<table>
						<tr><th>Page</th><th>Chapter</th><th>Lesson</th><th>Text</th><th>Colour</th><th>Editor</th><th>Date</th></tr>
						<xsl:for-each select="Highlights/Highlight">
							<tr>
								<td><xsl:value-of select="@Page"/></td>
								<td><xsl:value-of select="@Chapter"/></td>
								<td><xsl:value-of select="@SubChapter"/></td>
								<td style="background-color: {@Color}"><xsl:value-of select="Text"/></td>
								<td><xsl:value-of select="@Color"/></td>
								<td><xsl:value-of select="@Editor"/></td>
								<td><xsl:value-of select="@DateTime"/></td>
							</tr>
						</xsl:for-each>
					</table>
				</xsl:if>

				<h2>Annotations (<xsl:value-of select="count(Annotations/Annotation/AnnotationItem)"/>)</h2>
				<xsl:if test="Annotations/Annotation/AnnotationItem">
					<table>
						<tr><th>Page</th><th>Chapter</th><th>Lesson</th><th>Title</th><th>Description</th><th>Editor</th><th>Date</th></tr>
						<xsl:for-each select="Annotations/Annotation/AnnotationItem">
							<tr>
								<td><xsl:value-of select="../@Page"/></td>
								<td><xsl:value-of select="../@Chapter"/></td>
								<td><xsl:value-of select="../@SubChapter"/></td>
								<td><xsl:value-of select="Title"/></td>
								<td><xsl:value-of select="Description"/></td>
								<td><xsl:value-of select="Editor"/></td>
								<td><xsl:value-of select="DateTime"/></td>
							</tr>
						</xsl:for-each>
					</table>
				</xsl:if>

				<h2>Resource links (<xsl:value-of select="count(Resources/ResLinks/ResLink/ResLinkItem)"/>)</h2>
				<xsl:apply-templates select="Resources/ResLinks[ResLink/ResLinkItem]"/>

				<h2>Resource files (<xsl:value-of select="count(Resources/ResFiles/ResFile/ResFileItem)"/>)</h2>
				<xsl:apply-templates select="Resources/ResFiles[ResFile/ResFileItem]"/>
			</body>
		</html>
	</xsl:template>

	<xsl:template match="ResLinks | ResFiles">
		<table>
			<tr><th>Page</th><th>Chapter</th><th>Lesson</th><th>Title</th><th>Path</th><th>Editor</th><th>Date</th></tr>
			<xsl:for-each select="*/ResLinkItem | */ResFileItem">
				<tr>
					<td><xsl:value-of select="../@Page"/></td>
					<td><xsl:value-of select="../@Chapter"/></td>
					<td><xsl:value-of select="../@SubChapter"/></td>
					<td><xsl:value-of select="Title"/></td>
					<td><xsl:value-of select="LinkPath"/></td>
					<td><xsl:value-of select="Editor"/></td>
					<td><xsl:value-of select="DateTime"/></td>
				</tr>
			</xsl:for-each>
		</table>
	</xsl:template>
</xsl:stylesheet>
