// The style albums' settings that the style editor reads: one block a style, opened by [{album}{style}]. A new site has none.
